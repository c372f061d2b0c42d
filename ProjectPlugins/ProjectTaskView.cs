/*
 * Lists tasks in a grid, with the selected task's notes in a read-only box below it in a
 * horizontal split. RefreshData picks the task list and the lister (where new tasks go) from its
 * parameters. populate then binds the grid to a data layer view of those tasks and maps each row's
 * Id back to its Task through _taskById. Menu commands and double-clicks never change tasks here:
 * they send TaskSummaryMessages through signalTask, or raise NewTaskEvent or DeleteTaskEvent when
 * those are handled, and then raise DataChangedEvent. Open and Close restore and save column
 * widths and the splitter under a settings name, and a saved splitter distance that does not fit
 * yet waits in _splitterDistance until the container grows.
 */
namespace ProjectPlugins
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
	using Infragistics.Win.UltraWinGrid;
	using ProjectDataLayer;
	using ProjectLib;
	using ProjectSettings;
	using TSGlobalize;

    /// <summary>
    /// The task list drawn on the given surface: a grid of the tasks of a milestone, the subtasks
    /// of a task, or a given list, with the notes of the selected task below it. The grid is fed
    /// from the data layer's task view.
    /// </summary>
    public class ProjectTaskView : ProjectTaskBase
    {
		/// <summary>
		/// Holds the grid in Panel1 and the notes box in Panel2; it is what Render places on the
		/// surface.
		/// </summary>
		private SplitContainer _split;
		private UltraGrid _grid;
		private TextBox _textBoxNotes;
		private ContextMenuStrip _menu;
		private ToolStripMenuItem _editItem;
		private ToolStripMenuItem _newItem;
		private ToolStripMenuItem _deleteItem;
		private ToolStripMenuItem _increaseRatingItem;
		private ToolStripMenuItem _decreaseRatingItem;
		private ToolStripMenuItem _clockItem;
		private ToolStripMenuItem _tagItem;
		private ToolStripMenuItem _commentsItem;
		private ToolStripMenuItem _attachmentsItem;
		private ToolStripMenuItem _assignmentsItem;
		private ToolStripMenuItem _clearAssignmentsItem;
		private ToolStripMenuItem _exportItem;
		private ToolStripMenuItem _copyItem;

		private List<ITaskExporter> _exporters;
		/// <summary>
		/// The tasks shown, in the order RefreshData produced; populate builds the grid rows from
		/// this list.
		/// </summary>
		private List<Task> _tasks = new List<Task>();
		/// <summary>
		/// Maps a row's Id column back to its Task; rebuilt on every populate, so rows resolve only
		/// to tasks of the current list.
		/// </summary>
		private Dictionary<Guid, Task> _taskById = new Dictionary<Guid, Task>();
		/// <summary>
		/// Set when RefreshData gets a milestone, task or ProjectTaskViewParameter; null otherwise,
		/// including for a parameter without a Task.
		/// </summary>
		private ITaskLister _lister;
		/// <summary>
		/// True when RefreshData got no recognised parameter; getLister then uses the manager's
		/// current milestone at click time instead of _lister.
		/// </summary>
		private bool _followCurrent = false;
		private bool _hideNotes = false;
		/// <summary>
		/// A saved splitter distance still waiting to be applied; 0 means nothing is pending, and
		/// Close saves the live distance only while it is 0.
		/// </summary>
		private int _splitterDistance = 0;

		/// <summary>
		/// Raised after the view asked the host to change something, so the owner can refresh it.
		/// </summary>
		public event EventHandler DataChangedEvent;

		/// <summary>
		/// When handled, New Task raises this instead of asking the host for a new task.
		/// </summary>
		public event EventHandler NewTaskEvent;

		/// <summary>
		/// When handled, Delete raises this for each selected task (the task is the sender) instead
		/// of asking the host to delete it.
		/// </summary>
		public event EventHandler DeleteTaskEvent;

		public ProjectTaskView()
		{
			InitializeComponent();
			// Runs after InitializeComponent so that every menu item already exists when the strip
			// is translated.
			Localizer.Instance.TranslateContextMenuStrip(_menu);
		}

		/// <summary>
		/// Column names equal their data property names, which is how Open, Close and
		/// _grid_CellFormatting find columns such as "TaskName" and "Rating". The export item gets
		/// no click handler because its submenu entries get theirs in loadExporters.
		/// </summary>
		private void InitializeComponent()
		{
			_split = new SplitContainer();
			_grid = new UltraGrid();
			_textBoxNotes = new TextBox();
			_menu = new ContextMenuStrip();

			_editItem = addMenuItem("Edit Task...", new EventHandler(_editItem_Click));
			_newItem = addMenuItem("New Task...", new EventHandler(_newItem_Click));
			_deleteItem = addMenuItem("Delete Task", new EventHandler(_deleteItem_Click));
			_menu.Items.Add(new ToolStripSeparator());
			_increaseRatingItem = addMenuItem("Increase Rating", new EventHandler(_increaseRatingItem_Click));
			_decreaseRatingItem = addMenuItem("Decrease Rating", new EventHandler(_decreaseRatingItem_Click));
			_clockItem = addMenuItem("Clock In/Out", new EventHandler(_clockItem_Click));
			_tagItem = addMenuItem("Add Label...", new EventHandler(_tagItem_Click));
			_menu.Items.Add(new ToolStripSeparator());
			_commentsItem = addMenuItem("Comments...", new EventHandler(_commentsItem_Click));
			_attachmentsItem = addMenuItem("Attachments...", new EventHandler(_attachmentsItem_Click));
			_assignmentsItem = addMenuItem("Assignments...", new EventHandler(_assignmentsItem_Click));
			_clearAssignmentsItem = addMenuItem("Clear Assignments", new EventHandler(_clearAssignmentsItem_Click));
			_menu.Items.Add(new ToolStripSeparator());
			_exportItem = addMenuItem("Export Selected", null);
			_copyItem = addMenuItem("Copy to Clipboard", new EventHandler(_copyItem_Click));
			_menu.Opening += new System.ComponentModel.CancelEventHandler(_menu_Opening);

			ViewGrid.Setup(_grid, "gridTasks", true, _menu);

			addColumn(new DataGridViewTextBoxColumn(), "TaskName", "Task", 100);
			addColumn(new DataGridViewTextBoxColumn(), "Rating", "Rating", 50);
			addColumn(new DataGridViewTextBoxColumn(), "Assigned", "Owner", 90);
			addColumn(new DataGridViewTextBoxColumn(), "Start", "Start", 90).DefaultCellStyle.Format = "d";
			addColumn(new DataGridViewTextBoxColumn(), "Due", "Due", 90).DefaultCellStyle.Format = "d";
			addColumn(new DataGridViewTextBoxColumn(), "PercentComplete", "% Complete", 70);
			addColumn(new DataGridViewCheckBoxColumn(), "Completed", "Completed", 65);
			addColumn(new DataGridViewTextBoxColumn(), "Tags", "Tags", 90);
			addColumn(new DataGridViewTextBoxColumn(), "Indicators", "Indicators", 90);
			addColumn(new DataGridViewTextBoxColumn(), "ClockStatus", "Clock", 45);
			addColumn(new DataGridViewTextBoxColumn(), "EstimatedTime", "Est. Time", 90);
			addColumn(new DataGridViewTextBoxColumn(), "ActualTime", "Actual Time", 90);
			addColumn(new DataGridViewTextBoxColumn(), "EstimatedCost", "Est. Cost", 90).DefaultCellStyle.Format = "N";
			addColumn(new DataGridViewTextBoxColumn(), "ActualCost", "Actual Cost", 90).DefaultCellStyle.Format = "N";
			addColumn(new DataGridViewTextBoxColumn(), "Milestone", "Milestone", 100);
			addColumn(new DataGridViewTextBoxColumn(), "Project", "Project", 100);
			addColumn(new DataGridViewTextBoxColumn(), "Key", "Key", 60);

			_grid.MouseDoubleClick += new MouseEventHandler(_grid_MouseDoubleClick);
			_grid.CellFormatting += new DataGridViewCellFormattingEventHandler(_grid_CellFormatting);
			_grid.SelectionChanged += new EventHandler(_grid_SelectionChanged);

			_textBoxNotes.Multiline = true;
			_textBoxNotes.ReadOnly = true;
			_textBoxNotes.ScrollBars = ScrollBars.Vertical;
			_textBoxNotes.BackColor = SystemColors.Window;
			_textBoxNotes.Dock = DockStyle.Fill;
			_textBoxNotes.Name = "textBoxNotes";

			_split.Orientation = Orientation.Horizontal;
			_split.Dock = DockStyle.Fill;
			_split.Name = "splitContainerTaskView";
			_split.Panel1.Controls.Add(_grid);
			_split.Panel2.Controls.Add(_textBoxNotes);
			_split.SizeChanged += new EventHandler(_split_SizeChanged);
		}

		private ToolStripMenuItem addMenuItem(string text, EventHandler click)
		{
			return ViewGrid.AddMenuItem(_menu, text, click);
		}

		private DataGridViewColumn addColumn(DataGridViewColumn column, string property, string header, int width)
		{
			return ViewGrid.AddColumn(_grid, column, property, header, width);
		}

        public override string Id
        {
            get { return "ProjectTaskView"; }
        }

		/// <summary>
		/// Lets the owner set the manager without a refresh; until one is set, populate leaves the
		/// grid empty.
		/// </summary>
		public ProjectManager Manager
		{
			set { _manager = value; }
		}

		/// <summary>
		/// Takes the notes pane away for good; used where the list stands alone.
		/// </summary>
		public void HideNotes()
		{
			// _hideNotes also stops applySplitterDistance and Close from reading or setting the
			// splitter afterwards.
			_hideNotes = true;
			_split.Panel2Collapsed = true;
		}

        /// <summary>
        /// Restores the column widths and the notes splitter saved under settingsName.
        /// </summary>
        public override void Open(string settingsName)
        {
			// Only eight of the seventeen columns have saved widths; the others keep the widths
			// given in InitializeComponent.
			ProjectGridColumnSizes sizes = ProjectManagerSettings.Settings.GetProjectGridColumnSizes(settingsName);
			_grid.Columns["TaskName"].Width = sizes.ColumnWidthName;
			_grid.Columns["Start"].Width = sizes.ColumnWidthStart;
			_grid.Columns["Tags"].Width = sizes.ColumnWidthTags;
			_grid.Columns["Indicators"].Width = sizes.ColumnWidthIndicators;
			_grid.Columns["EstimatedTime"].Width = sizes.ColumnWidthEstTime;
			_grid.Columns["ActualTime"].Width = sizes.ColumnWidthActTime;
			_grid.Columns["EstimatedCost"].Width = sizes.ColumnWidthEstCost;
			_grid.Columns["ActualCost"].Width = sizes.ColumnWidthActCost;

			if (null != ProjectTaskViewSettings.Instance
				&& ProjectTaskViewSettings.Instance.UiSettings.ContainsKey(settingsName))
			{
				// Stored as pending first; if the container is still too small, _split_SizeChanged
				// applies it later.
				_splitterDistance = ProjectTaskViewSettings.Instance.UiSettings[settingsName].SplitterDistance;
				applySplitterDistance();
			}
        }

        /// <summary>
        /// Saves the column widths and the notes splitter under settingsName.
        /// </summary>
        public override void Close(string settingsName)
        {
			ProjectGridColumnSizes sizes = ProjectManagerSettings.Settings.GetProjectGridColumnSizes(settingsName);
			sizes.ColumnWidthName = _grid.Columns["TaskName"].Width;
			sizes.ColumnWidthStart = _grid.Columns["Start"].Width;
			sizes.ColumnWidthTags = _grid.Columns["Tags"].Width;
			sizes.ColumnWidthIndicators = _grid.Columns["Indicators"].Width;
			sizes.ColumnWidthEstTime = _grid.Columns["EstimatedTime"].Width;
			sizes.ColumnWidthActTime = _grid.Columns["ActualTime"].Width;
			sizes.ColumnWidthEstCost = _grid.Columns["EstimatedCost"].Width;
			sizes.ColumnWidthActCost = _grid.Columns["ActualCost"].Width;

			if (null != ProjectTaskViewSettings.Instance)
			{
				ProjectTaskViewSetting setting;
				// The first save under a new settings name adds an entry for it.
				if (!ProjectTaskViewSettings.Instance.UiSettings.TryGetValue(settingsName, out setting))
				{
					setting = new ProjectTaskViewSetting();
					ProjectTaskViewSettings.Instance.UiSettings.Add(settingsName, setting);
				}
				// While the saved distance is still waiting for a size it fits, it stays as it was.
				if (!_hideNotes && _splitterDistance == 0) setting.SplitterDistance = _split.SplitterDistance;
			}
        }

        /// <summary>
        /// Places the view on the surface; parameters may carry the task exporters.
        /// </summary>
        public override void Render(ProjectManager manager, object parameters)
        {
			if (null != manager) _manager = manager;
			// Only a List<ITaskExporter> replaces the exporters; any other parameters leave the
			// Export submenu as it was.
			if (parameters is List<ITaskExporter>)
			{
				_exporters = parameters as List<ITaskExporter>;
				loadExporters();
			}
			// The Contains check keeps repeated Render calls from adding the split container
			// twice.
			if (null != _page && !_page.Controls.Contains(_split))
			{
				_page.Controls.Add(_split);
			}
        }

        /// <summary>
        /// Lists the tasks of a Milestone, the subtasks of a Task, the list of a
        /// ProjectTaskViewParameter, or with nothing the tasks of the manager's current milestone.
        /// </summary>
		public override void RefreshData(ProjectManager manager, object parameters)
        {
			// The base keeps the previous manager when null is passed, so a refresh with no
			// manager still uses the last one.
			base.RefreshData(manager, parameters);

			if (parameters is Milestone)
			{
				Milestone milestone = parameters as Milestone;
				_lister = milestone;
				// Milestone tasks come sorted by the rating comparer, while subtasks are shown in
				// the order the task holds them.
				_tasks = milestone.GetTaskList(new GenericTaskComparerRating());
			}
			else if (parameters is Task)
			{
				Task task = parameters as Task;
				_lister = task;
				_tasks = new List<Task>(task.SubTasks);
			}
			else if (parameters is ProjectTaskViewParameter)
			{
				ProjectTaskViewParameter parameter = parameters as ProjectTaskViewParameter;
				_lister = parameter.Task;
				// Copies the caller's list so later changes to it do not alter the grid; a null
				// TaskList shows an empty grid.
				_tasks = (null != parameter.TaskList) ? new List<Task>(parameter.TaskList) : new List<Task>();
			}
			else if (null != _manager && null != _manager.CurrentMilestone)
			{
				_lister = null;
				_tasks = _manager.CurrentMilestone.GetTaskList(new GenericTaskComparerRating());
			}
			else
			{
				_lister = null;
				_tasks = new List<Task>();
			}
			// With nothing given the view follows the manager's current milestone.
			_followCurrent = !(parameters is Milestone || parameters is Task || parameters is ProjectTaskViewParameter);

			populate();
        }

		private void populate()
		{
			// Read before _taskById is cleared, because getRowTask needs the old map to resolve
			// the current rows.
			List<Task> selected = getSelectedTasks();

			_taskById.Clear();
			if (null == _manager)
			{
				_grid.DataSource = null;
				return;
			}

			DataLayerTasks layer = new DataLayerTasks(_manager);
			DataSetTasksView set = layer.GetTaskDataSetView(_tasks);
			// Indexer assignment lets a task listed twice overwrite its entry instead of throwing.
			foreach (Task task in _tasks) _taskById[task.Id] = task;

			_grid.DataSource = set.TaskView;

			// The tasks selected before the refresh stay selected.
			_grid.ClearSelection();
			// A previously selected task stays selected only if the new list holds an equal Task;
			// the rest of the selection is dropped.
			foreach (DataGridViewRow row in _grid.Rows)
			{
				Task task = getRowTask(row);
				if (null != task && selected.Contains(task)) row.Selected = true;
			}
			showNotes();
		}

		private Task getRowTask(DataGridViewRow row)
		{
			// Rows not bound to a DataRowView resolve to no task.
			DataRowView view = row.DataBoundItem as DataRowView;
			if (null == view) return null;

			Task task = null;
			// An Id missing from the map leaves task null, so such rows are skipped by every
			// caller.
			_taskById.TryGetValue((Guid)view["Id"], out task);
			return task;
		}

		private List<Task> getSelectedTasks()
		{
			List<Task> list = new List<Task>();
			foreach (DataGridViewRow row in _grid.Rows)
			{
				if (!row.Selected) continue;
				Task task = getRowTask(row);
				if (null != task) list.Add(task);
			}
			return list;
		}

		private Task getCurrentTask()
		{
			// The current row wins only while selected; otherwise the first selected row in grid
			// order is used. Example: rows 2 and 5 selected and current row 3 not selected gives
			// row 2's task; no selection gives null.
			if (null != _grid.CurrentRow && _grid.CurrentRow.Selected) return getRowTask(_grid.CurrentRow);
			List<Task> selected = getSelectedTasks();
			return (selected.Count > 0) ? selected[0] : null;
		}

		private void showNotes()
		{
			Task task = getCurrentTask();
			_textBoxNotes.Text = (null != task) ? task.Notes : string.Empty;
		}

		private void applySplitterDistance()
		{
			// A distance the container is too small for yet is kept until it has grown.
			if (_hideNotes || _splitterDistance <= 0) return;
			// Example: Height 400, Panel2MinSize 25 and SplitterWidth 4 give a limit of 371, so a
			// saved 380 keeps waiting while a saved 300 is applied and the pending value is
			// cleared to 0.
			if (_splitterDistance < _split.Height - _split.Panel2MinSize - _split.SplitterWidth)
			{
				_split.SplitterDistance = _splitterDistance;
				_splitterDistance = 0;
			}
		}

		private void _split_SizeChanged(object sender, EventArgs e)
		{
			applySplitterDistance();
		}

		/// <summary>
		/// Rebuilds the Export Selected submenu from the task exporters.
		/// </summary>
		private void loadExporters()
		{
			// Cleared first so that each Render with exporters rebuilds the submenu rather than
			// appending to it.
			_exportItem.DropDownItems.Clear();
			if (null == _exporters) return;

			foreach (ITaskExporter exporter in _exporters)
			{
				// The prefix and the exporter name are translated separately and joined.
				ToolStripItem item = _exportItem.DropDownItems.Add(Localizer.Instance.Translate("Export to ") + Localizer.Instance.Translate(exporter.Name));
				item.Tag = exporter;
				item.Click += new EventHandler(exportItem_Click);
			}
		}

		/// <summary>
		/// Colors the rating cell by the rating's level, with the colors chosen in Settings, and
		/// greys completed tasks.
		/// </summary>
		private void _grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Ignores formatting calls for header or out-of-range row indexes.
			if (e.RowIndex < 0 || e.RowIndex >= _grid.Rows.Count) return;
			Task task = getRowTask(_grid.Rows[e.RowIndex]);
			if (null == task) return;

			// The level comes from where task.Rating falls between the manager's HighValue and
			// LowValue; completed tasks turn grey in every column, not only Rating.
			if (_grid.Columns[e.ColumnIndex].Name == "Rating" && null != _manager)
			{
				e.CellStyle.BackColor = getRatingColor(_manager.GetRatingLevel(_manager.HighValue, _manager.LowValue, task.Rating));
			}
			if (task.Completed)
			{
				e.CellStyle.ForeColor = Color.Gray;
			}
		}

		private Color getRatingColor(RatingLevel level)
		{
			switch (level)
			{
				// Each level reads its own settings key, passing a color alongside; any level not
				// listed falls to the normal color.
				case RatingLevel.Highest: return ProjectManagerSettings.Settings.GetColor("HighestRatingColor", Color.OrangeRed);
				case RatingLevel.High: return ProjectManagerSettings.Settings.GetColor("HighRatingColor", Color.Salmon);
				case RatingLevel.Low: return ProjectManagerSettings.Settings.GetColor("LowRatingColor", Color.LightSteelBlue);
				case RatingLevel.Lowest: return ProjectManagerSettings.Settings.GetColor("LowestRatingColor", Color.SteelBlue);
				default: return ProjectManagerSettings.Settings.GetColor("NormalRatingColor", Color.Gainsboro);
			}
		}

		private void _grid_SelectionChanged(object sender, EventArgs e)
		{
			showNotes();
		}

		private void _grid_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			DataGridView.HitTestInfo hit = _grid.HitTest(e.X, e.Y);
			// A double-click on the header or the empty area has a negative row index and does
			// nothing.
			if (hit.RowIndex < 0) return;
			Task task = getRowTask(_grid.Rows[hit.RowIndex]);
			if (null != task)
			{
				// Unlike the menu commands that change tasks, this is not limited to Edit mode,
				// matching Edit Task in the menu.
				signalTask(TaskSummaryMessageType.EditTask, task, getLister());
				dataChanged();
			}
		}

		/// <summary>
		/// Only Edit mode offers the commands that change tasks; New needs a place for the task.
		/// </summary>
		private void _menu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Example: in a non-Edit mode with a selection, only Edit, Comments, Attachments,
			// Assignments, Copy and Export (if any exporters) are enabled.
			bool edit = (_mode == EditModeType.Edit);
			bool any = getSelectedTasks().Count > 0;

			// New needs Edit mode plus either a NewTaskEvent handler or a place for the task to
			// go.
			_newItem.Enabled = edit && (null != NewTaskEvent || null != getLister());
			_editItem.Enabled = any;
			_deleteItem.Enabled = edit && any;
			_increaseRatingItem.Enabled = edit && any;
			_decreaseRatingItem.Enabled = edit && any;
			_clockItem.Enabled = edit && any;
			_tagItem.Enabled = edit && any;
			_commentsItem.Enabled = any;
			_attachmentsItem.Enabled = any;
			_assignmentsItem.Enabled = any;
			_clearAssignmentsItem.Enabled = edit && any;
			// Export also needs at least one exporter entry in the submenu.
			_exportItem.Enabled = any && _exportItem.DropDownItems.Count > 0;
			_copyItem.Enabled = any;
		}

		/// <summary>
		/// The milestone or task new tasks go into.
		/// </summary>
		private ITaskLister getLister()
		{
			// May return null when the manager has no current milestone.
			if (_followCurrent && null != _manager) return _manager.CurrentMilestone;
			return _lister;
		}

		private void dataChanged()
		{
			if (null != DataChangedEvent) DataChangedEvent(this, EventArgs.Empty);
		}

		private void signalSelected(TaskSummaryMessageType type)
		{
			// One message per selected task, then a single DataChangedEvent after all of them.
			foreach (Task task in getSelectedTasks())
			{
				signalTask(type, task, getLister());
			}
			dataChanged();
		}

		private void _editItem_Click(object sender, EventArgs e)
		{
			Task task = getCurrentTask();
			if (null != task)
			{
				signalTask(TaskSummaryMessageType.EditTask, task, getLister());
				dataChanged();
			}
		}

		private void _newItem_Click(object sender, EventArgs e)
		{
			// A handler takes precedence over the host message, and DataChangedEvent is raised
			// even when neither path ran.
			if (null != NewTaskEvent)
			{
				NewTaskEvent(this, EventArgs.Empty);
			}
			else if (null != getLister())
			{
				signalTask(TaskSummaryMessageType.NewTask, null, getLister());
			}
			dataChanged();
		}

		private void _deleteItem_Click(object sender, EventArgs e)
		{
			if (null != DeleteTaskEvent)
			{
				foreach (Task task in getSelectedTasks())
				{
					// The task is passed as the sender, as the DeleteTaskEvent contract describes.
					DeleteTaskEvent(task, EventArgs.Empty);
				}
				dataChanged();
			}
			else
			{
				signalSelected(TaskSummaryMessageType.DeleteTask);
			}
		}

		private void _increaseRatingItem_Click(object sender, EventArgs e)
		{
			signalSelected(TaskSummaryMessageType.IncreaseRating);
		}

		private void _decreaseRatingItem_Click(object sender, EventArgs e)
		{
			signalSelected(TaskSummaryMessageType.DecreaseRating);
		}

		private void _clockItem_Click(object sender, EventArgs e)
		{
			signalSelected(TaskSummaryMessageType.Clock);
		}

		private void _tagItem_Click(object sender, EventArgs e)
		{
			signalSelected(TaskSummaryMessageType.TagTask);
		}

		private void _commentsItem_Click(object sender, EventArgs e)
		{
			Task task = getCurrentTask();
			// Comments and attachments raise no DataChangedEvent, unlike assignments.
			if (null != task) signalTask(TaskSummaryMessageType.EditTaskComments, task, getLister());
		}

		private void _attachmentsItem_Click(object sender, EventArgs e)
		{
			Task task = getCurrentTask();
			if (null != task) signalTask(TaskSummaryMessageType.EditTaskAttachments, task, getLister());
		}

		private void _assignmentsItem_Click(object sender, EventArgs e)
		{
			Task task = getCurrentTask();
			if (null != task)
			{
				signalTask(TaskSummaryMessageType.EditTaskAssignments, task, getLister());
				dataChanged();
			}
		}

		private void _clearAssignmentsItem_Click(object sender, EventArgs e)
		{
			signalSelected(TaskSummaryMessageType.ClearTaskAssignments);
		}

		/// <summary>
		/// Hands the selected tasks, and the grid itself for exporters that write the grid, to the
		/// exporter in the item's Tag.
		/// </summary>
		private void exportItem_Click(object sender, EventArgs e)
		{
			// The exporter comes from the Tag set by loadExporters.
			ITaskExporter exporter = (sender as ToolStripItem).Tag as ITaskExporter;
			List<Task> tasks = getSelectedTasks();
			if (null != exporter && tasks.Count > 0)
			{
				exporter.ProjectManager = _manager;
				// Manager and default folder are set on the exporter before each export.
				exporter.DefaultPath = ProjectManagerSettings.Settings.GetString("DefaultExportFolderPath", "");
				exporter.Export(_manager, tasks, _grid);
			}
		}

		private void _copyItem_Click(object sender, EventArgs e)
		{
			// Without a manager the copy does nothing.
			if (null == _manager) return;
			ProjectHelper helper = new ProjectHelper(_manager);
			helper.CopyTaskToClipboard(getSelectedTasks());
		}
    }
}
