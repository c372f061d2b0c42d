/*
 * Shows a project's milestones in a grid placed on a host-supplied Panel and turns user actions
 * into messages instead of changing data. Render stores the manager and adds the grid to Surface;
 * RefreshData picks the project, keeps its non-archived milestones in due-date order, and populate
 * binds the grid to a data-layer view built from them. Rows lead back to Milestone objects through
 * _milestoneById, keyed by the row's Id column. Selection, clicks, double-clicks and context-menu
 * commands become TaskSummaryMessages sent to Subscriber, and Open and Close restore and store
 * column widths under a settings name.
 */
namespace ProjectPlugins
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
	using Infragistics.Win.UltraWinGrid;
	using SelroVik;
	using ProjectDataLayer;
	using ProjectLib;
	using ProjectSettings;
	using TSGlobalize;

    /// <summary>
    /// The milestone list of a project, drawn on the given surface from the data layer's
    /// milestone view. Selecting a milestone makes it the current one; everything else the user
    /// asks for reaches the host as a TaskSummaryMessage.
    /// </summary>
    public class ProjectMilestoneView : IProjectPlugin
    {
		private ProjectManager _manager;
		private Project _project;
		/// <summary>
		/// The panel the grid is placed on; Render adds the grid only when this is set.
		/// </summary>
		private Panel _page;
		/// <summary>
		/// Every message goes here; while it is null, user actions have no effect.
		/// </summary>
		private ISubscriber _subscriber;
		/// <summary>
		/// Only Edit enables the menu commands that change data; in other modes only Edit Milestone
		/// can be enabled.
		/// </summary>
		private EditModeType _mode;

		private UltraGrid _grid;
		private ContextMenuStrip _menu;
		private ToolStripMenuItem _editItem;
		private ToolStripMenuItem _addItem;
		private ToolStripMenuItem _deleteItem;
		private ToolStripMenuItem _cloneItem;
		private ToolStripMenuItem _tagItem;

		/// <summary>
		/// The milestones now shown, in due-date order; RefreshData replaces the list rather than
		/// clearing it.
		/// </summary>
		private List<Milestone> _milestones = new List<Milestone>();
		/// <summary>
		/// Bound rows hold only data-view values, so this map turns a row's Id back into its
		/// Milestone; populate rebuilds it.
		/// </summary>
		private Dictionary<Guid, Milestone> _milestoneById = new Dictionary<Guid, Milestone>();
		/// <summary>
		/// True while populate runs, so the selection changes caused by rebinding and reselecting
		/// are ignored.
		/// </summary>
		private bool _populating = false;

		public ProjectMilestoneView()
		{
			InitializeComponent();
			// Translation has to follow InitializeComponent, which creates the menu items.
			Localizer.Instance.TranslateContextMenuStrip(_menu);
		}

		/// <summary>
		/// Builds the menu with a separator before Duplicate and Add Label, sets up the grid
		/// through ViewGrid with that menu, and binds five columns by property name, Due shown as a
		/// short date.
		/// </summary>
		private void InitializeComponent()
		{
			_grid = new UltraGrid();
			_menu = new ContextMenuStrip();

			_editItem = addMenuItem("Edit Milestone...", new EventHandler(_editItem_Click));
			_addItem = addMenuItem("Add Milestone...", new EventHandler(_addItem_Click));
			_deleteItem = addMenuItem("Delete Milestone", new EventHandler(_deleteItem_Click));
			_menu.Items.Add(new ToolStripSeparator());
			_cloneItem = addMenuItem("Duplicate Milestone", new EventHandler(_cloneItem_Click));
			_tagItem = addMenuItem("Add Label...", new EventHandler(_tagItem_Click));
			_menu.Opening += new System.ComponentModel.CancelEventHandler(_menu_Opening);

			ViewGrid.Setup(_grid, "gridMilestones", false, _menu);

			addColumn(new DataGridViewTextBoxColumn(), "Name", "Milestone", 400);
			addColumn(new DataGridViewTextBoxColumn(), "Tags", "Tags", 90);
			addColumn(new DataGridViewTextBoxColumn(), "Due", "Due", 90).DefaultCellStyle.Format = "d";
			addColumn(new DataGridViewCheckBoxColumn(), "Completed", "Completed", 90);
			addColumn(new DataGridViewTextBoxColumn(), "Group", "Group", 90);

			_grid.MouseDoubleClick += new MouseEventHandler(_grid_MouseDoubleClick);
			_grid.CellFormatting += new DataGridViewCellFormattingEventHandler(_grid_CellFormatting);
			_grid.SelectionChanged += new EventHandler(_grid_SelectionChanged);
			_grid.MouseClick += new MouseEventHandler(_grid_MouseClick);
		}

		private ToolStripMenuItem addMenuItem(string text, EventHandler click)
		{
			return ViewGrid.AddMenuItem(_menu, text, click);
		}

		private DataGridViewColumn addColumn(DataGridViewColumn column, string property, string header, int width)
		{
			return ViewGrid.AddColumn(_grid, column, property, header, width);
		}

        public string Id
        {
            get { return "ProjectMilestoneView"; }
        }

        public string Name
        {
            get { return "Milestones"; }
        }

		public EditModeType Mode
		{
			set { _mode = value; }
			get { return _mode; }
		}

		/// <summary>
		/// The project whose milestones are listed; without one the current project is used.
		/// </summary>
		public Project Project
		{
			get { return _project; }
			set { _project = value; }
		}

        public Panel Surface
        {
            get { return _page; }
            set { _page = value; }
        }

        public bool Overview
        {
            get { return false; }
        }

        /// <summary>
        /// The view is made and placed by its hosts, so the plugin scan passes it over.
        /// </summary>
        public bool Visible
        {
            get { return false; }
        }

        public ISubscriber Subscriber
        {
            get { return _subscriber; }
            set { _subscriber = value; }
        }

        /// <summary>
        /// Restores the column widths saved under settingsName.
        /// </summary>
        public void Open(string settingsName)
        {
			// Only the Name, Tags, Due and Completed widths are restored from the settings object
			// for settingsName.
			MilestoneGridColumnSizes sizes = ProjectManagerSettings.Settings.GetMilestoneGridColumnSizes(settingsName);
			_grid.Columns["Name"].Width = sizes.OverviewMilestoneName;
			_grid.Columns["Tags"].Width = sizes.OverviewMilestoneTags;
			_grid.Columns["Due"].Width = sizes.OverviewMilestoneDue;
			_grid.Columns["Completed"].Width = sizes.OverviewMilestoneStatus;
        }

        /// <summary>
        /// Saves the column widths under settingsName.
        /// </summary>
        public void Close(string settingsName)
        {
			// The current widths are written into the settings object for settingsName.
			MilestoneGridColumnSizes sizes = ProjectManagerSettings.Settings.GetMilestoneGridColumnSizes(settingsName);
			sizes.OverviewMilestoneName = _grid.Columns["Name"].Width;
			sizes.OverviewMilestoneTags = _grid.Columns["Tags"].Width;
			sizes.OverviewMilestoneDue = _grid.Columns["Due"].Width;
			sizes.OverviewMilestoneStatus = _grid.Columns["Completed"].Width;
        }

        public void Render(ProjectManager manager, object parameters)
        {
			// A null manager keeps the earlier one, so Render can be called again without it.
			if (null != manager) _manager = manager;
			// The Contains check keeps repeated Render calls from adding the grid twice.
			if (null != _page && !_page.Controls.Contains(_grid))
			{
				_page.Controls.Add(_grid);
			}
        }

        /// <summary>
        /// Lists the milestones, by due date, of the project given, else of Project, else of the
        /// current project. Archived milestones are left out.
        /// </summary>
		public void RefreshData(ProjectManager manager, object parameters)
        {
			if (null != manager) _manager = manager;

			// Order of choice: a Project passed in parameters, then Project, then the manager's
			// CurrentProject; with none the grid is emptied.
			Project project = parameters as Project;
			if (null == project) project = _project;
			if (null == project && null != _manager) project = _manager.CurrentProject;

			_milestones = new List<Milestone>();
			if (null != project)
			{
				foreach (Milestone milestone in project.GetMilestoneList(new GenericMilestoneComparerDue()))
				{
					// Archived milestones are skipped; the comparer's due-date order is kept.
					if (!milestone.Archived) _milestones.Add(milestone);
				}
			}

			populate();
        }

		private void populate()
		{
			_populating = true;
			try
			{
				// The map is cleared before the early return, so with no manager no row finds a
				// milestone.
				_milestoneById.Clear();
				if (null == _manager)
				{
					_grid.DataSource = null;
					return;
				}

				DataLayerMilestones layer = new DataLayerMilestones(_manager);
				DataSetMilestonesView set = layer.GetMilestoneDataSetView(_milestones);
				// The map is filled before DataSource is set, so rows formatted or selected after
				// binding find their milestone.
				foreach (Milestone milestone in _milestones) _milestoneById[milestone.Id] = milestone;

				_grid.DataSource = set.MilestoneView;

				// The current milestone stays selected.
				_grid.ClearSelection();
				foreach (DataGridViewRow row in _grid.Rows)
				{
					// Rows are matched against CurrentMilestone by reference.
					if (null != getRowMilestone(row) && getRowMilestone(row) == _manager.CurrentMilestone)
					{
						row.Selected = true;
						_grid.CurrentCell = row.Cells[0];
					}
				}
			}
			finally
			{
				// Reset in finally, so a failure while binding does not leave selection events
				// ignored.
				_populating = false;
			}
		}

		private Milestone getRowMilestone(DataGridViewRow row)
		{
			// Rows not bound to a DataRowView give null.
			DataRowView view = row.DataBoundItem as DataRowView;
			if (null == view) return null;

			Milestone milestone = null;
			// TryGetValue leaves null for an Id missing from the map; the cast needs the Id column
			// to hold a Guid.
			_milestoneById.TryGetValue((Guid)view["Id"], out milestone);
			return milestone;
		}

		private Milestone getSelectedMilestone()
		{
			// Returns the first selected row's milestone in row order, or null when nothing is
			// selected.
			foreach (DataGridViewRow row in _grid.Rows)
			{
				if (row.Selected) return getRowMilestone(row);
			}
			return null;
		}

		/// <summary>
		/// Colors each row as the milestone lists do: grey with no tasks, light grey when all are
		/// done, and with work left red when overdue, green when due today.
		/// </summary>
		private void _grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Guards against row indexes outside the grid, such as the header row at -1.
			if (e.RowIndex < 0 || e.RowIndex >= _grid.Rows.Count) return;
			Milestone milestone = getRowMilestone(_grid.Rows[e.RowIndex]);
			if (null == milestone) return;

			MilestoneCountStruct ms = milestone.MilestoneCounts;
			// Example: no tasks gives Gray; 3 of 3 complete gives LightGray; 1 of 3 complete and
			// due yesterday gives OrangeRed; due today gives Green; due later keeps the default
			// colour. Only dates are compared, not times.
			if (ms.TotalCount == 0)
			{
				e.CellStyle.ForeColor = Color.Gray;
			}
			else if (ms.CompleteCount == ms.TotalCount)
			{
				e.CellStyle.ForeColor = Color.LightGray;
			}
			else if (milestone.Due.Date < DateTime.Now.Date)
			{
				e.CellStyle.ForeColor = Color.OrangeRed;
			}
			else if (milestone.Due.Date == DateTime.Now.Date)
			{
				e.CellStyle.ForeColor = Color.Green;
			}
		}

		private void signal(TaskSummaryMessageType type, Milestone milestone)
		{
			// The message carries the Project field, which is null when the view follows the
			// current project.
			TaskSummaryMessage msg = new TaskSummaryMessage();
			msg.MessageType = type;
			msg.Milestone = milestone;
			msg.Project = _project;

			if (null != _subscriber)
				_subscriber.Signal(this, typeof(TaskSummaryMessage), msg);		// signal the subscriber object
		}

		/// <summary>
		/// A milestone the user selects becomes the current one, so the host shows its tasks. The
		/// grid's own choice of a first row, made while it is not in use, is not passed on.
		/// </summary>
		private void _grid_SelectionChanged(object sender, EventArgs e)
		{
			// Changes while the grid is not focused, such as after binding, are not passed on.
			if (_populating || !_grid.Focused) return;
			setCurrentMilestone(getSelectedMilestone());
		}

		private void _grid_MouseClick(object sender, MouseEventArgs e)
		{
			DataGridView.HitTestInfo hit = _grid.HitTest(e.X, e.Y);
			// Clicks on headers or empty space give RowIndex -1 and are ignored.
			if (hit.RowIndex < 0) return;
			// Clicking a row that is already selected raises no SelectionChanged, so the click
			// itself sets the current milestone.
			setCurrentMilestone(getRowMilestone(_grid.Rows[hit.RowIndex]));
		}

		private void setCurrentMilestone(Milestone milestone)
		{
			// No message when the milestone is already current, so a click and a selection change
			// on one row signal only once.
			if (null != milestone && null != _manager && milestone != _manager.CurrentMilestone)
			{
				signal(TaskSummaryMessageType.SetCurrentMilestone, milestone);
			}
		}

		private void _grid_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			DataGridView.HitTestInfo hit = _grid.HitTest(e.X, e.Y);
			if (hit.RowIndex < 0) return;
			Milestone milestone = getRowMilestone(_grid.Rows[hit.RowIndex]);
			// Double-click asks the host to edit in every mode; the host receives the request.
			if (null != milestone) signal(TaskSummaryMessageType.EditMilestone, milestone);
		}

		private void _menu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			bool edit = (_mode == EditModeType.Edit);
			bool any = (null != getSelectedMilestone());

			_editItem.Enabled = any;
			// Add needs a project, from Project or from the manager's current project.
			_addItem.Enabled = edit && (null != _project || (null != _manager && null != _manager.CurrentProject));
			_deleteItem.Enabled = edit && any;
			_cloneItem.Enabled = edit && any;
			_tagItem.Enabled = edit && any;
		}

		private void _editItem_Click(object sender, EventArgs e)
		{
			Milestone milestone = getSelectedMilestone();
			if (null != milestone) signal(TaskSummaryMessageType.EditMilestone, milestone);
		}

		private void _addItem_Click(object sender, EventArgs e)
		{
			TaskSummaryMessage msg = new TaskSummaryMessage();
			msg.MessageType = TaskSummaryMessageType.AddMilestone;
			// The Add message carries a project and no milestone.
			msg.Project = (null != _project) ? _project : _manager.CurrentProject;

			if (null != _subscriber)
				_subscriber.Signal(this, typeof(TaskSummaryMessage), msg);
		}

		private void _deleteItem_Click(object sender, EventArgs e)
		{
			Milestone milestone = getSelectedMilestone();
			// Delete, Duplicate and Add Label only signal; the host carries them out.
			if (null != milestone) signal(TaskSummaryMessageType.DeleteMilestone, milestone);
		}

		private void _cloneItem_Click(object sender, EventArgs e)
		{
			Milestone milestone = getSelectedMilestone();
			if (null != milestone) signal(TaskSummaryMessageType.CloneMilestone, milestone);
		}

		private void _tagItem_Click(object sender, EventArgs e)
		{
			Milestone milestone = getSelectedMilestone();
			if (null != milestone) signal(TaskSummaryMessageType.TagMilestone, milestone);
		}
    }
}
