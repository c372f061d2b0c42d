namespace ProjectPlugins
{
    using System;
    using System.Windows.Forms;
	using SelroVik;
	using ProjectLib;
	using ProjectUserControls;

    /// <summary>
    /// This class represents a plugin that displays notes on a surface of the main window.
    /// </summary>
    public class ProjectNoteView : IProjectPlugin
    {
		private ProjectManager _manager;
		private UserControlNoteView _view;
		private Panel _page;
		private ISubscriber _subscriber;
		private EditModeType _mode;

		public ProjectNoteView()
		{
			_view = new UserControlNoteView();
			_view.AddTagEvent += new EventHandler(_view_AddTagEvent);
		}

		/// <summary>
		/// Raised by the view when a note is tagged; the sender carries the note id as a Guid, so
		/// any other sender type throws on the cast.
		/// </summary>
		private void _view_AddTagEvent(object sender, EventArgs e)
		{
			Guid noteid = (Guid)sender;
			// Relies on Render or RefreshData having set _manager first.
			Note note = _manager.GetNoteByID(noteid);

			TaskSummaryMessage msg = new TaskSummaryMessage();
			msg.Note = note;
			msg.MessageType = TaskSummaryMessageType.TagNote;

			// Subscriber must be assigned by the host before any tag is added, or this call fails
			// on null.
			_subscriber.Signal(this, typeof(TaskSummaryMessage), msg);		// signal the subscriber object
		}

        /// <summary>
        /// The plugin id.
        /// </summary>
        public string Id
        {
            // This id is what the host uses to tell plugins apart, so it must stay unique among
            // them.
            get { return "ProjectNoteView"; }
        }

		public EditModeType Mode
		{
			set
			{
				_mode = value;
				// Setting Mode directly overrides the view's mode until the next RefreshData
				// recomputes it from permissions.
				_view.Mode = _mode;
			}
			get { return _mode; }
		}

        /// <summary>
        /// The plugin name.
        /// </summary>
        public string Name
        {
            get { return "Notes"; }
        }

        /// <summary>
        /// The surface within the parent window where the plugin will render itself.
        /// </summary>
        public Panel Surface
        {
            get { return _page; }
            set { _page = value; }
        }

        /// <summary>
        /// Plugin appears in overview tab.
        /// </summary>
        public bool Overview
        {
            get { return false; }
        }

        /// <summary>
        /// Plugin is visible.
        /// </summary>
        public bool Visible
        {
            get { return true; }
        }

        /// <summary>
        /// The reference for the hyperlink subscriber.
        /// </summary>
        public ISubscriber Subscriber
        {
            get { return _subscriber; }
            set { _subscriber = value; }
        }

        /// <summary>
        /// Called when loaded and ready to do work.
        /// </summary>
        public void Open(string settingsName)
        {
			_view.Open( settingsName );
        }

        /// <summary>
        /// Called just before shutdown.
        /// </summary>
        public void Close( string settingsName )
        {
			_view.Close( settingsName );
        }

        /// <summary>
        /// Renders the initial window layout.
        /// </summary>
        public void Render(ProjectManager manager, object parameters)
        {
			_manager = manager;
			_view.Manager = _manager;
			_view.Dock = System.Windows.Forms.DockStyle.Fill;
			// Surface must be set before Render; each call adds the view to the panel again.
			_page.Controls.Add(_view);
        }

        /// <summary>
        /// Refreshes the existing window layout.
        /// </summary>
		public void RefreshData(ProjectManager manager, object parameters)
        {
			if (null != manager)
			{
				_manager = manager;

				_view.Manager = _manager;

				// Any permission other than None allows editing.
				if (_manager.LoggedInUser.Role.GetPermission("edit_notes")
					== PermissionType.None)
				{
					_view.Mode = EditModeType.ReadOnly;
				}
				else
				{
					_view.Mode = EditModeType.Edit;
				}

				// The view is only reloaded when a project is open; with no project it keeps its
				// previous contents.
				if (manager.CurrentProject != null)
				{
					_view.RefreshData(manager);
				}
			}
        }

    }
}
