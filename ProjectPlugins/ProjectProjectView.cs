namespace ProjectPlugins
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
	using SelroVik;
	using ProjectLib;
	using ProjectSettings;
	using ProjectUserControls;

    /// <summary>
    /// The overview page: the four summary visuals of a summary definition, drawn on the given
    /// surface by a UserControlVisualDisplay.
    /// </summary>
    public class ProjectProjectView : IProjectPlugin
    {
		private ProjectManager _manager;
		private UserControlVisualDisplay _view;
		private Panel _page;
		private ISubscriber _subscriber;
		private EditModeType _mode;
		private List<IProjectPlugin> _projectPlugins;

		public ProjectProjectView()
		{
			_view = new UserControlVisualDisplay();
			_view.Dock = DockStyle.Fill;
		}

        public string Id
        {
            get { return "ProjectProjectView"; }
        }

        public string Name
        {
            get { return "Overview"; }
        }

		/// <summary>
		/// The summary definition whose visuals are shown; its indexes keep the choice of visual of
		/// each pane.
		/// </summary>
		public ProjectSummaryDefinition Definition
		{
			get { return _view.Definition; }
			set { _view.Definition = value; }
		}

		public List<ITaskExporter> Exporters
		{
			set { _view.Exporters = value; }
		}

		/// <summary>
		/// The visual plugins the panes offer, by type name.
		/// </summary>
		public Dictionary<string, Type> Plugins
		{
			set { _view.Plugins = value; }
		}

		public Dictionary<string, Type> Renderers
		{
			set { _view.Renderers = value; }
		}

		public List<IProjectPlugin> ProjectPlugins
		{
			get { return _projectPlugins; }
			set { _projectPlugins = value; }
		}

		public EditModeType Mode
		{
			set
			{
				_mode = value;
				_view.Mode = _mode;
			}
			get { return _mode; }
		}

        public Panel Surface
        {
            get { return _page; }
            set { _page = value; }
        }

        public bool Overview
        {
            get { return true; }
        }

        /// <summary>
        /// The view is made and placed by its host, so the plugin scan passes it over.
        /// </summary>
        public bool Visible
        {
            get { return false; }
        }

        public ISubscriber Subscriber
        {
            get { return _subscriber; }
            set
            {
				_subscriber = value;
				_view.Subscriber = value;
			}
        }

        /// <summary>
        /// Loads the visuals the definition names into the panes; Definition, Plugins, Renderers and
        /// Exporters must be set first.
        /// </summary>
        public void Open(string settingsName)
        {
			_view.LoadVisual();
        }

        /// <summary>
        /// Keeps the visual chosen in each pane in the definition.
        /// </summary>
        public void Close(string settingsName)
        {
			_view.SaveIndexes();
        }

        public void Render(ProjectManager manager, object parameters)
        {
			if (null != manager) _manager = manager;
			if (null != _page && !_page.Controls.Contains(_view))
			{
				_page.Controls.Add(_view);
			}
        }

		public void RefreshData(ProjectManager manager, object parameters)
        {
			if (null != manager) _manager = manager;
			if (null != _manager)
			{
				_view.RefreshData(_manager);
			}
        }
    }
}
