/*
 * Shows the manager's data as a tree: an overview root, then projects, milestones in due order and
 * nested tasks, with a pane on the right that switches among a project, a milestone and a task
 * view. The Load handler creates the three views and binds each to its own panel; Manager and then
 * Mode use those views, so both must be set after the control has loaded, and RefreshData rebuilds
 * the tree from the manager. A selection in the tree goes through AfterSelect into _lastSelected
 * and selectItem, which choose the visible panel, the group title and the context menu. Menu
 * handlers act on _lastSelected through ProjectMainForm helpers or raise this control's events,
 * and the splitter position is stored under a settings key built from the control's Name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

// PLUGINS
using ProjectPlugins;

// INFRAGISTICS NAMESPACES
using Infragistics.Win.UltraWinTree;

// BUSINESS NAMESPACES
using ProjectLib;
using ProjectSettings;

// SELROVIK NAMESPACES
using SelroVik;

// TSGLOBALIZE NAMESPACES
using TSGlobalize;

namespace ProjectManagerUI
{
	/// <summary>
	/// A user control for the project task tree. Shows a tree of projects, milestones, and tasks.
	/// 
	/// Displays tasks belonging to a user control on a tree.
	/// </summary>
    /// <version major="3" minor="0" build="1" revision="6" date="02 Mar 2008" />
	public partial class UserControlTaskTree : UserControl
	{
		#region Instance Definitions
		/// <summary>
		/// Set only through the Manager property; RefreshData does nothing while it is null, and
		/// the Mode setter and every permission check read the logged-in user from it.
		/// </summary>
		ProjectManager              _manager;           // the project manager     
        List<IAttachment>           _attachmentPlugins; // attachment plugins
		/// <summary>
		/// Tag of the chosen node: the string "overview" for the root, a Project, a Milestone, a
		/// Task, or null. Menu handlers act on this value rather than on the tree's active node, so
		/// the handlers that move the selection reassign it before they refresh.
		/// </summary>
		object                      _lastSelected;      // the last selected item
        ProjectProjectView          _projectView;       // the project view
        ProjectTaskView             _taskView;          // the task view
        ProjectMilestoneView        _milestoneView;     // the milestone view
		/// <summary>
		/// The mode as requested by the caller, before any per-role permission override. The
		/// attachment handlers and the properties dialog read it again and lower it on their own.
		/// </summary>
		EditModeType                _mode;              // the enabling mode (dependant on the logged in user)
        /// <summary>
        /// When true, selecting another task re-shows the summary tooltip for that task. It is set
        /// by showTaskDetails and cleared by hideTaskDetails.
        /// </summary>
        bool                        _showingTaskDetails = false;
        /// <summary>
        /// Read by the Load handler to decide whether to restore the splitter position, and by
        /// Dispose to decide whether to write it back.
        /// </summary>
        bool                        _autoSave = true;
        #endregion

        #region Delegates
        /// <summary>Task Event</summary>
		public event System.EventHandler TaskDoubleClicked;
		/// <summary>Project Event</summary>
		public event System.EventHandler ProjectDoubleClicked;
		/// <summary>Milestone Event</summary>
		public event System.EventHandler MilestoneDoubleClicked;
		/// <summary>Project Go to Project Event</summary>
		public event System.EventHandler ProjectGoToClicked;
		/// <summary>Milestone Go to Project Event</summary>
		public event System.EventHandler MilestoneGoToClicked;
		/// <summary>Task Go to Project Event</summary>
		public event System.EventHandler TaskGoToClicked;
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public UserControlTaskTree()
		{
            // Double buffering is turned on before the child controls are created, which reduces
            // flicker when the panels are swapped.
            DoubleBuffered = true;
			InitializeComponent();

            // The menus must already exist, so translation runs only after InitializeComponent.
            // Menu item texts that the Mode setter assigns later are translated again at that
            // point.
            Localizer.Instance.TranslateContextMenuStrip(contextMenuStripProject);
            Localizer.Instance.TranslateContextMenuStrip(contextMenuStripMilestone);
            Localizer.Instance.TranslateContextMenuStrip(contextMenuStripTask);
            Localizer.Instance.TranslateContextMenuStrip(contextMenuStripOverview);
        }

        #region Event Handlers

        /// <summary>
        /// Builds the three detail views and attaches each to one of the three stacked panels.
        /// Manager and Mode depend on these views, so they cannot be used before this handler runs.
        /// </summary>
        private void UserControlTaskTree_Load(object sender, EventArgs e)
        {
            _projectView = new ProjectProjectView();
            _projectView.Subscriber = ProjectMainForm.Instance;
            _projectView.Surface = panelProjectData;
            // A fixed Id, so every load finds the same summary definition in SummarySettings. The
            // first load creates that definition and adds it under the key, and later loads reuse
            // it.
            Guid overviewId = new Guid("{2044CEDC-A3AB-41c5-9375-27F14ED09526}");
            if (ProjectMainForm.SummarySettings.Summaries.ContainsKey(overviewId))
            {
                _projectView.Definition = ProjectMainForm.SummarySettings.Summaries[overviewId];
            }
            else
            {
                ProjectSummaryDefinition def = new ProjectSummaryDefinition();
                def.Id = overviewId; // some arbitrary ID to have it saved in the config file
                def.Name = "Overview Summaries";
                def.Visible = true;
                ProjectMainForm.SummarySettings.Summaries.Add(overviewId, def);
                _projectView.Definition = def;
            }
            // Only the project view gets the plugin, exporter and renderer lists; the milestone
            // and task views are opened without them.
            _projectView.ProjectPlugins = ProjectMainForm.ProjectPlugins;
            _projectView.Exporters = ProjectMainForm.TaskExportPlugins;
            _projectView.Plugins = ProjectMainForm.ProjectVisualPlugins;
            _projectView.Renderers = ProjectMainForm.VisualRenderers;
            // Open reads the stored layout under this name, and SaveSizes and Dispose close the
            // views under the same name. Render with nulls draws each view before any data has
            // been given to it.
            _projectView.Open("ProjectProjectViewOverview");
            _projectView.Render(null, null);

            _milestoneView = new ProjectMilestoneView();
            _milestoneView.Subscriber = ProjectMainForm.Instance;
            _milestoneView.Surface = panelMilestoneData;
            _milestoneView.Open("ProjectMilestoneViewOverview");
            _milestoneView.Render(null, null);

            _taskView = new ProjectTaskView();
            _taskView.Subscriber = ProjectMainForm.Instance;
            _taskView.Surface = panelTaskData;
            _taskView.Open("ProjectTaskViewOverview");
            _taskView.Render(null, null);

            if (_autoSave)
            {
                // The fallback here is 200, while LoadSizes falls back to 250 for the same key, so
                // the position an unsaved control gets depends on which of the two runs.
                splitContainerMain.SplitterDistance = ProjectManagerSettings.Settings.GetInteger(Name + ".SplitterDistance", 200);
            }
            treeViewTasks.FullRowSelect = true;
        }

		/// <summary>
		/// Passes the event on to this control's subscribers with the original sender and arguments
		/// unchanged.
		/// </summary>
		private void userControlTaskListView1_TaskGoToClicked(object sender, EventArgs e)
		{
			if (null != TaskGoToClicked) TaskGoToClicked(sender, e);
		}
		
		private void userControlTaskListView1_DataChanged(object sender, TaskDataChangedEventArgs e)
		{
		}

		#endregion

		/// <summary>
		/// Sets the project manager instance to be used by this user control
		/// </summary>
		public ProjectManager Manager
		{
			// _taskView comes from the Load handler, so this setter expects the control to have
			// loaded. Only the task view gets the manager here; the project and milestone views
			// receive it on each RefreshData call in selectItem.
			set 
			{
				_manager = value;
                _taskView.Manager = _manager;
			}
		}

		/// <summary>
		/// Sets the attachment plugins for the manager
		/// </summary>
		public List<IAttachment> AttachmentPlugins
		{
			set
			{
				_attachmentPlugins = value;
			}
		}

		/// <summary>
		/// Grabs the project for the current item
		/// </summary>
		/// <returns></returns>
		public Project GetCurrentProject()
		{
			// Finds the owning project by walking upward from the selection. It returns null when
			// the overview root is selected or nothing is selected.
			Project targetProject = null;
			if( _lastSelected is Project )
			{
				targetProject = _lastSelected as Project;
			}
			else if( _lastSelected is Milestone )
			{
				ProjectHelper helper = new ProjectHelper( _manager );
				targetProject = helper.GetMilestoneProject( _lastSelected as Milestone);
			}
			else if( _lastSelected is Task )
			{
				Task task = _lastSelected as Task;
				ProjectHelper helper = new ProjectHelper( _manager );
				// The milestone is looked up through TopMostTask, so a subtask nested at any depth
				// resolves through its root task.
				Milestone taskMilestone = helper.GetTaskMilestone( task.TopMostTask );
				targetProject = helper.GetMilestoneProject( taskMilestone );
			}
			return targetProject;
		}

		/// <summary>
		/// Sets the task editing mode (changes the contents of the right click menu)
		/// </summary>
		public EditModeType Mode
		{
			// Sets every menu item from the requested mode first, then applies the three per-role
			// overrides one after another. Each override can only disable items or lower its own
			// view to ReadOnly. For example, in Edit mode with an edit_milestones permission other
			// than Edit, the milestone items are disabled and the milestone view becomes ReadOnly,
			// while the project and task items follow their own permissions. This setter reads
			// _manager.LoggedInUser, so Manager must be set first.
			set
			{
				_mode = value;

				// In Edit mode every add, edit and delete item is enabled. Otherwise only the
				// project edit item stays enabled, relabelled as a view action.
				if(_mode == EditModeType.Edit )
				{
                    // project
                    addProjectToolStripMenuItem.Enabled = true;
                    editProjectToolStripMenuItem.Text = Localizer.Instance.Translate("Edit Project...");
                    editProjectToolStripMenuItem.Enabled = true;
                    deleteProjectToolStripMenuItem.Enabled = true;
                    // milestones
                    addMilestoneToolStripMenuItem.Enabled = true;
                    editMilestoneToolStripMenuItem.Enabled = true;
                    deleteMilestoneToolStripMenuItem.Enabled = true;
                    // tasks
                    addTaskToolStripMenuItem.Enabled = true;
                    editTaskToolStripMenuItem.Enabled = true;
                    deleteTaskToolStripMenuItem.Enabled = true;
                    addSubtaskToolStripMenuItem.Enabled = true;
                }
                else
                {
                    // projects
                    addProjectToolStripMenuItem.Enabled = false;
                    editProjectToolStripMenuItem.Text = Localizer.Instance.Translate("View Project...");
                    editProjectToolStripMenuItem.Enabled = true;
                    deleteProjectToolStripMenuItem.Enabled = false;
                    // milestones
                    addMilestoneToolStripMenuItem.Enabled = false;
                    editMilestoneToolStripMenuItem.Enabled = false;
                    deleteMilestoneToolStripMenuItem.Enabled = false;
                    // tasks
                    addTaskToolStripMenuItem.Enabled = false;
                    editTaskToolStripMenuItem.Enabled = false;
                    deleteTaskToolStripMenuItem.Enabled = false;
                    addSubtaskToolStripMenuItem.Enabled = false;
                }

                // permMode is reset to the requested mode before each override, so one override
                // never lowers the mode of another view.
                EditModeType permMode = _mode;

                // project override
                if (_manager.LoggedInUser.Role.GetPermission("edit_projects") != PermissionType.Edit)
                {
                    addProjectToolStripMenuItem.Enabled = false;
                    editProjectToolStripMenuItem.Text = Localizer.Instance.Translate("View Project...");
                    editProjectToolStripMenuItem.Enabled = true;
                    deleteProjectToolStripMenuItem.Enabled = false;
                    permMode = EditModeType.ReadOnly;
                }
                // The project view is read-only when the user lacks the Edit permission on projects.
                // Otherwise it gets the requested mode.
                _projectView.Mode = permMode;

                // milestone override
                permMode = _mode;
                if (_manager.LoggedInUser.Role.GetPermission("edit_milestones") != PermissionType.Edit)
                {
                    addMilestoneToolStripMenuItem.Enabled = false;
                    editMilestoneToolStripMenuItem.Enabled = false;
                    deleteMilestoneToolStripMenuItem.Enabled = false;
                    permMode = EditModeType.ReadOnly;
                }
                _milestoneView.Mode = permMode;


                // task override
                permMode = _mode;
                if (_manager.LoggedInUser.Role.GetPermission("edit_tasks") != PermissionType.Edit)
                {
                    addTaskToolStripMenuItem.Enabled = false;
                    editTaskToolStripMenuItem.Enabled = false;
                    deleteTaskToolStripMenuItem.Enabled = false;
                    addSubtaskToolStripMenuItem.Enabled = false;
                    permMode = EditModeType.ReadOnly;
                }
                _taskView.Mode = permMode;
			}
		}

        /// <summary>
		/// Determines whether or not to save the split size on form close (autosaving)
        /// </summary>
        public bool AutoSave
        {
            // The same flag the Load handler and Dispose read; changing it after load affects only
            // saving.
            get
            {
                return _autoSave;
            }
            set
            {
                _autoSave = value;
            }
        }

		#region Size Bar and Column Save/Restore

        /// <summary>
        /// Loads the control size information from the configuration File
        /// </summary>
        public void LoadSizes()
        {
            // Reads the key that SaveSizes and Dispose write. The milestone and task views are
            // reopened to reload their layouts, but the project view is not.
            splitContainerMain.SplitterDistance = ProjectManagerSettings.Settings.GetInteger(Name + ".SplitterDistance", 250);
            _milestoneView.Open("ProjectMilestoneViewOverview");
            _taskView.Open("ProjectTaskViewOverview");
        }

        /// <summary>
        /// Saves the project task list configuration file information
        /// </summary>
        public void SaveSizes()
        {
            // Writes to the same key that LoadSizes reads. The views are closed so their
            // overview layouts, and the visuals chosen in the overview panes, are saved too.
            ProjectManagerSettings.Settings.SetInteger(Name + ".SplitterDistance", splitContainerMain.SplitterDistance);
            _projectView.Close("ProjectProjectViewOverview");
            _milestoneView.Close("ProjectMilestoneViewOverview");
            _taskView.Close("ProjectTaskViewOverview");
        }
        #endregion

		#region Treeview Helper Functions

		/// <summary>
		/// Appends one node per task that is not deleted, recursing into each task's SubTasks, so a
		/// deleted task hides its whole subtree. The children are built first and added to node in
		/// a single AddRange. Image indexes follow imageList1: 3 for a top-level task, 4 for a
		/// subtask and 5 for the selected state. For example, with ShowIndex on, Index "1.2", name
		/// "Design" and the default separator, the node text becomes "1.2 - Design".
		/// </summary>
		private void addTasks(List<Task> tasks, UltraTreeNode node)
		{
            bool showIndex = ProjectManagerSettings.Settings.GetBoolean("ShowIndex", false);
            string split = ProjectManagerSettings.Settings.GetString("Split", " - ");
            string indexSplit = ProjectManagerSettings.Settings.GetString("IndexSplit", " - ");

            List<UltraTreeNode> taskNodeList = new List<UltraTreeNode>();
            foreach (Task task in tasks)
			{
                if (task.Deleted) continue;
                string formattedTaskName = task.TaskName;
                if (showIndex && task.Index.Length > 0) formattedTaskName = task.Index + indexSplit + formattedTaskName;
                UltraTreeNode taskNode = new UltraTreeNode();
                taskNode.Text = formattedTaskName;
				taskNode.Tag = task;
                // The key is the task Id as a string, and selectNodeByItem uses the same form with
                // GetNodeByKey to find the node again after a rebuild.
                taskNode.Key = task.Id.ToString();
                taskNode.Override.SelectedNodeAppearance.Image = 5;
				// Completed tasks are drawn in light gray but stay in the tree.
				if(task.Completed) taskNode.Override.NodeAppearance.ForeColor = Color.LightGray;
				if(!task.IsSubTask()) taskNode.Override.NodeAppearance.Image = 3;
				else taskNode.Override.NodeAppearance.Image = 4;
				addTasks(task.SubTasks, taskNode);
                taskNodeList.Add(taskNode);
			}
            node.Nodes.AddRange(taskNodeList.ToArray());
		}
		#endregion

        /// <summary>
        /// Refreshes the UI with the latest data from the project.
        /// </summary>
        public void RefreshData()
        {
            // Keeps the current selection, so the rebuilt tree reselects the same item when it
            // still exists.
            RefreshData(false);
        }

        /// <summary>
        /// Adds up the task totals of every milestone in the project and returns the sums and the
        /// completion percentage through the ref arguments. For example, milestones with 3 of 4 and
        /// 1 of 6 tasks complete give 4 of 10, which is 40 percent. A project with no milestones or
        /// no tasks gives 0/0, which is NaN and is then set to 0.
        /// </summary>
        public void GetProjectCount( ref float total, ref float complete, ref float percent, Project project)
        {
            float totalCount = 0;
            float completeCount = 0;
            List<Milestone> milestoneList = project.GetMilestoneList(new GenericMilestoneComparerDue());
            foreach( Milestone milestone in milestoneList )
            {
                MilestoneCountStruct counts = milestone.MilestoneCounts;
                float milestoneComplete = counts.TotalNumberComplete;
                float milestoneTotal = counts.TotalNumberTasks;
                totalCount += milestoneTotal;
                completeCount += milestoneComplete;
            }
            float milestonepercent = (completeCount / totalCount) * 100;
            if (float.IsNaN(milestonepercent)) milestonepercent = 0;

            total = totalCount;
            complete = completeCount;
            percent = milestonepercent;
        }

        /// <summary>
        /// Refreshes the data binding to the UI from the manager
        /// </summary>
        /// <param name="resetLastSelected">Indicates whether or not to reset "LastSelected" index</param>
		/// <remarks>Occurs whenever the last selected is removed (deleted), or new data is loaded (reopened, etc)</remarks>
		public void RefreshData( bool resetLastSelected )
		{
            // With no manager the tree is left as it is and the selection is not reset.
            if ( null == _manager) return;
            if (resetLastSelected) _lastSelected = null;

            Stopwatch stopWatch = new Stopwatch();
            try
            {
                // Any open task summary tooltip is closed, because the node it points at is about
                // to be replaced.
                hideTaskDetails();

                string title = "Overview";
                if (_manager.Name.Length > 0)
                {
                    title = _manager.Name;
                }

                // Three nested try blocks make sure that EndUpdate and the timing message come
                // first, and then the reselection and the cursor reset, even after an exception or
                // the early return for an empty project list.
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    stopWatch.Start();
                    treeViewTasks.BeginUpdate();
                    try
                    {
                        // clear the treeview and set the overview name
                        treeViewTasks.Nodes.Clear();
                        // The root is keyed "overview" and tagged with that same string, which is
                        // how selectItem, selectNodeByItem and the double-click handler recognise
                        // it.
                        UltraTreeNode root = treeViewTasks.Nodes.Add("overview", title);
                        root.Tag = "overview";
                        root.Override.NodeAppearance.Image = 0;
                        root.Override.SelectedNodeAppearance.Image = 5;

                        List<Project> loadedProjects = _manager.GetProjectList();
                        // With no projects only the root remains. selectItem(null) removes the
                        // context menu, and the finally blocks still end the update and reselect
                        // from whatever node is active.
                        if (loadedProjects.Count == 0)
                        {
                            selectItem(null);
                            return;
                        }
                        
                        // With nothing remembered, for example after RefreshData(true), the
                        // overview root becomes the selection.
                        if (null == _lastSelected)
                        {
                            treeViewTasks.ActiveNode = root;
                            _lastSelected = root.Tag;
                        }

                        
                        float overviewAllTotal = 0;
                        float overviewAllTotalComplete = 0;
                        bool showIndex = ProjectManagerSettings.Settings.GetBoolean("ShowIndex", false );
                        string split = ProjectManagerSettings.Settings.GetString("Split", " - ");
                        string indexSplit = ProjectManagerSettings.Settings.GetString("IndexSplit", " - ");

                        List<UltraTreeNode> nodeList = new List<UltraTreeNode>();
                        foreach (Project loadedProject in loadedProjects)
                        {
                            string formattedProjectName = loadedProject.ToString();
                            if (showIndex && loadedProject.Index.Length > 0) formattedProjectName = loadedProject.Index + indexSplit + formattedProjectName;
                            UltraTreeNode parentNode = new UltraTreeNode();
                            parentNode.Text = formattedProjectName;
                            parentNode.Tag = loadedProject;
                            parentNode.Key = loadedProject.Id.ToString();
                            parentNode.Override.NodeAppearance.Image = 1;
                            parentNode.Override.SelectedNodeAppearance.Image = 5;

                            float total = 0;
                            float totalComplete = 0;
                            float percent = 0;
                            GetProjectCount(ref total, ref totalComplete, ref percent, loadedProject);

                            // The final node text is built here and replaces the text set above.
                            // Only projects that have tasks get the percentage, and only those add
                            // to the overview totals. For example, "Alpha" with 6 of 8 complete
                            // shows "Alpha [75% of 8]". Convert.ToInt32 rounds half to even, so
                            // 62.5 shows as 62.
                            string formated = loadedProject.ToString(); 
                            if (total > 0f)
                            {
                                overviewAllTotal += total;
                                overviewAllTotalComplete += totalComplete;
                                formated = string.Format("{1} [{0}% of {2}]", Convert.ToInt32( percent ), loadedProject.ToString(), total);
                            }
                            if (showIndex && loadedProject.Index.Length > 0) formated = loadedProject.Index + indexSplit + formated;
                            parentNode.Text = formated;
                            populateMilestoneNodes(showIndex, indexSplit, loadedProject, parentNode);
                            nodeList.Add(parentNode);
                        }
                        root.Nodes.AddRange(nodeList.ToArray());
                        // Runs after all nodes are in the tree, so the key lookup can find any
                        // project, milestone or task. If the remembered item is gone, for example
                        // after a delete, the overview root is selected instead.
                        selectNodeByItem(_lastSelected);

                        // The root shows the combined figure across projects with tasks, plus the
                        // manager's attachment count when it has any. For example, 10 of 20 tasks
                        // complete and two attachments give "Title [50% of 20] (2A)".
                        if (overviewAllTotal > 0f)
                        {
                            string indicator = string.Empty;
                            if (_manager.GetAttachments().Count > 0)
                            {
                                indicator = string.Format(" ({0}A)", _manager.GetAttachments().Count);
                            }
                            float percent = (overviewAllTotalComplete / overviewAllTotal) * 100;
                            root.Text = string.Format("{2} [{0}% of {1}]{3}", Convert.ToInt32(percent), overviewAllTotal, title, indicator);
                        }
                        else
                        {
                            root.Text = title;
                        }
                    }
                    finally
                    {
                        
                        treeViewTasks.EndUpdate();
                        stopWatch.Stop();
                        // The elapsed milliseconds cover clearing the tree, building the nodes and
                        // selecting the node again.
                        FormMonitor.Message("POPULATE TREE: Total Timer: " + stopWatch.ElapsedMilliseconds);
                    }
                }
                finally
                {
                    // Refreshes the right-hand pane and the context menu for whichever node ended
                    // up active after the rebuild.
                    if (null != treeViewTasks.ActiveNode) selectItem(treeViewTasks.ActiveNode.Tag);
                    else selectItem(null);
                    this.Cursor = Cursors.Default;
                }
            }
            finally
            {
            }
		}

        /// <summary>
        /// Adds one node per milestone in due order under the project node, each followed by its
        /// tasks in rating order through addTasks. Unlike project nodes, milestone nodes always
        /// show the percentage, so a milestone without tasks reads "Name [0% of 0]" after the NaN
        /// from 0/0 is set to 0.
        /// </summary>
        private void populateMilestoneNodes(bool showIndex, string indexSplit, Project project, UltraTreeNode projectNode)
        {
            List<Milestone> milestoneList = project.GetMilestoneList(new GenericMilestoneComparerDue());
            List<UltraTreeNode> nodeList = new List<UltraTreeNode>();
            foreach (Milestone milestone in milestoneList)
            {
                MilestoneCountStruct counts = milestone.MilestoneCounts;
                float milestoneComplete = counts.TotalNumberComplete;
                float milestoneTotal = counts.TotalNumberTasks;
                float milestonepercent = (milestoneComplete / milestoneTotal) * 100;
                if (float.IsNaN(milestonepercent)) milestonepercent = 0;

                string milestoneString = string.Format("{1} [{0}% of {2}]", Convert.ToInt32( milestonepercent), milestone.Name, counts.TotalNumberTasks);
                if (showIndex && milestone.Index.Length > 0) milestoneString = milestone.Index + indexSplit + milestoneString;
                UltraTreeNode milestoneNode = new UltraTreeNode();
                milestoneNode.Text = milestoneString;
                milestoneNode.Tag = milestone;
                milestoneNode.Key = milestone.Id.ToString();
                milestoneNode.Override.NodeAppearance.Image = 2;
                milestoneNode.Override.SelectedNodeAppearance.Image = 5;
                addTasks(milestone.GetTaskList(new GenericTaskComparerRating()), milestoneNode);
                nodeList.Add(milestoneNode);
            }
            projectNode.Nodes.AddRange(nodeList.ToArray());
        }

		// selects a node by item
		private void selectNodeByItem(object item)
		{
			// A null item leaves the active node unchanged.
			if(null == item) return; // cant do much if passed a null item....
			string key = string.Empty;
			// Any string maps to the root's key, since "overview" is the only string used as a
			// node tag.
			if(item is string)
			{
				key = "overview";
			}
			if(item is Project) 
			{
				key = (item as Project).Id.ToString();
			}
			else if(item is Milestone)
			{
				key = (item as Milestone).Id.ToString();
			}
			else if(item is Task)
			{
				key = (item as Task).Id.ToString();
			}
			// The matching node is expanded as well as activated. When no node has the key, the
			// overview root is activated and expanded instead.
			UltraTreeNode activateNode = treeViewTasks.GetNodeByKey(key);
			if(null != activateNode) 
			{
				activateNode.Expanded = true;
                treeViewTasks.ActiveNode = activateNode;
			}
			else{
				treeViewTasks.ActiveNode = treeViewTasks.Nodes["overview"];
				treeViewTasks.ActiveNode.Expanded = true;
			}
		}

		/// <summary>
		/// Selects an item (brings it to the front of the display)
		/// </summary>
		/// <param name="item"></param>
		private void selectItem(object item)
		{
            // level is set for each item kind and passed to refreshTaskListView along with the
            // task list.
            int level = 0;

            // A null item only removes the tree's context menu; the visible panel and the group
            // title keep their last state.
            if (null == item)
            {
                treeViewTasks.ContextMenuStrip = null;
                refreshTaskListView(null, null, 3);
            }
            else
            {
                List<Task> taskList = null;
                ITaskLister taskContainer = null;
                if (item is string)
                {
                    string textString = item as string;
                    // The three panels all fill the same area, so exactly one is made visible per
                    // item kind: project data for the overview, milestone data for a project, and
                    // task data for a milestone or a task.
                    if (textString == "overview")
                    {
                        level = 0;
                        _projectView.RefreshData(_manager, null);
                        panelTaskData.Visible = false;
                        panelMilestoneData.Visible = false;
                        panelProjectData.Visible = true;
                        groupBox2.Text = Localizer.Instance.Translate("All Projects");
                        treeViewTasks.ContextMenuStrip = contextMenuStripOverview;
                    }
                }
                // This chain starts with a separate if rather than else if, because a string item
                // never matches any of these types. A string other than "overview" changes
                // nothing.
                if (item is Project)
                {
                    Project project = item as Project;
                    _milestoneView.Project = project;
                    level = 1;
                    _milestoneView.RefreshData(_manager, project);
                    panelTaskData.Visible = false;
                    panelMilestoneData.Visible = true;
                    panelProjectData.Visible = false;
                    groupBox2.Text = Localizer.Instance.Translate("Milestones for Project: ") + (item as Project).ProjectName;
                    treeViewTasks.ContextMenuStrip = contextMenuStripProject;
                }
                else if (item is Milestone)
                {
                    level = 2;
                    taskList = buildTaskListByMilestone(item as Milestone);
                    taskContainer = item as ITaskLister;
                    _taskView.RefreshData(_manager, item as Milestone);
                    panelTaskData.Visible = true;
                    panelMilestoneData.Visible = false;
                    panelProjectData.Visible = false;
                    // The due date is shown without a time part, in the short date format of the
                    // current culture.
                    groupBox2.Text = string.Format(Localizer.Instance.Translate("Tasks for Milestone: {0} - Due: {1}"), (item as Milestone).Name, (item as Milestone).Due.Date.ToShortDateString());
                    treeViewTasks.ContextMenuStrip = contextMenuStripMilestone;
                    refreshTaskListView(taskContainer, taskList, level);
                }
                else if (item is Task)
                {
                    level = 3;
                    taskList = buildTaskListByTask(item as Task);
                    taskContainer = item as ITaskLister;
                    _taskView.RefreshData(_manager, item as Task);
                    panelTaskData.Visible = true;
                    panelMilestoneData.Visible = false;
                    panelProjectData.Visible = false;
                    groupBox2.Text = Localizer.Instance.Translate("Subtasks for: ") + (item as Task).TaskName;
                    treeViewTasks.ContextMenuStrip = contextMenuStripTask;
                    // When the summary tooltip was open, it is shown again for the newly selected
                    // task.
                    if (_showingTaskDetails)
                        showTaskDetails();
                    refreshTaskListView(taskContainer, taskList, level);
                }
            }
		}

		private void treeViewTasks_AfterSelect(object sender, SelectEventArgs e)
		{
            // Only the first of the new selections is used. When the selection is cleared,
            // _lastSelected and the right-hand pane keep their previous state.
            if (e.NewSelections.Count > 0)
			{
                _lastSelected = e.NewSelections[0].Tag;
                selectItem(e.NewSelections[0].Tag);
			}
		}

		/// <summary>
		/// Returns a new list holding the task's direct subtasks, so changes to the returned list
		/// do not touch task.SubTasks.
		/// </summary>
		private List<Task> buildTaskListByTask( Task task )
		{
			// The wait cursor is reset in finally, so an exception while building the list still
			// restores the default cursor.
			this.Cursor = Cursors.WaitCursor;
			try
			{
				List<Task> taskList = new List<Task>();
                taskList.AddRange(task.SubTasks);
				return taskList;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private List<Task> buildTaskListByMilestone( Milestone milestone )
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				return milestone.GetTaskList(new GenericTaskComparerRating());
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Calls buildTaskListByProject with cursor false, so only this outer method sets and
		/// resets the wait cursor.
		/// </summary>
		private List<Task> buildTaskListByProjects( List<Project> projects )
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				List<Task> outTaskList = new List<Task>();
				foreach(Project project in projects)
				{
					List<Task> projectTaskList =  buildTaskListByProject(project, false);
					outTaskList.AddRange(projectTaskList);
				}
				return outTaskList;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Joins the full task lists of the project's milestones in due order, and within each
		/// milestone in rating order. The cursor argument decides whether this call manages the
		/// wait cursor itself.
		/// </summary>
		private List<Task> buildTaskListByProject( Project project, bool cursor )
		{
			if(cursor) this.Cursor = Cursors.WaitCursor;
			try
			{
				List<Task> taskList = new List<Task>();
				List<Milestone> milestoneList = project.GetMilestoneList(new GenericMilestoneComparerDue() );
				foreach(Milestone milestone in milestoneList)
				{
					taskList.AddRange(milestone.GetEntireTaskList(new GenericTaskComparerRating()));
				}
				return taskList;
			}
			finally
			{
				if(cursor) this.Cursor = Cursors.Default;
			}
		}

		private void refreshTaskListView( ITaskLister parent, List<Task> tasks, int level )
		{
		}

		/// <summary>
		/// Double-clicking the overview root opens the file properties dialog. On other nodes the
		/// matching event is raised with the node's item as sender, and nothing happens when no
		/// handler is attached.
		/// </summary>
		private void treeViewTasks_NodeMouseDoubleClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		{
			if( e.Node.Tag is string )
			{
                projectFilePropertiesToolStripMenuItem_Click(sender, e);
			}
            if (e.Node.Tag is Project)
            {
                if (null != ProjectDoubleClicked) ProjectDoubleClicked(e.Node.Tag, new EventArgs() );
            }
            else if (e.Node.Tag is Milestone)
            {
                if (null != MilestoneDoubleClicked) MilestoneDoubleClicked(e.Node.Tag, new EventArgs() );
            }
            else if (e.Node.Tag is Task)
            {
                if (null != TaskDoubleClicked) TaskDoubleClicked(e.Node.Tag, new EventArgs());
            }
		}
		
		// project add
		private void addProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The value returned by AddProject becomes the selection. If it is null,
			// selectNodeByItem does nothing and selectItem(null) removes the tree's context menu.
			_lastSelected = ProjectMainForm.AddProject(_manager, _attachmentPlugins);
			selectNodeByItem( _lastSelected );
			selectItem( _lastSelected );
        }

		// project edit
		private void editProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The dialog gets the requested mode; the permission overrides from the Mode setter
			// are applied only to the menu items and the views.
			if(_lastSelected is Project) ProjectMainForm.EditProject(_manager, _attachmentPlugins, _lastSelected as Project, _mode);
        }

		// project delete
		private void deleteProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(_lastSelected is Project) ProjectMainForm.DeleteProject(_manager, _lastSelected as Project);
        }

		// go to project title
		private void goToProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The go-to events pass the current selection as sender, not the menu item.
			if(null != ProjectGoToClicked) ProjectGoToClicked(_lastSelected, new EventArgs() );
        }

		// go to milestone title
		private void goToMilestoneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(null != MilestoneGoToClicked) MilestoneGoToClicked(_lastSelected, new EventArgs() );
        }

		// go to task title
		private void goToTaskToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(null != TaskGoToClicked) TaskGoToClicked(_lastSelected, new EventArgs() );
        }

		// add a new milestone
		private void addMilestoneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(_lastSelected is Project)
			{
				// The new milestone is given the project's finish date without its time part.
				_lastSelected = ProjectMainForm.AddMilestone(_manager, _lastSelected as Project, null, _mode, (_lastSelected as Project).ProjectFinishDate.Date );
				selectNodeByItem(_lastSelected);
				selectItem( _lastSelected );
			}
		}

		// edit the current milestone
		private void editMilestoneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Milestone editMilestone = _lastSelected as Milestone;
			if(editMilestone != null)
                ProjectMainForm.EditMilestone(_manager, editMilestone, _mode);
        }

		// delete a milestone
		private void deleteMilestoneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The selection moves to the owning project before the delete, so a later RefreshData
			// that keeps the selection lands on the project instead of the removed milestone.
			if(_lastSelected is Milestone)
			{
				Milestone currentMilestone = _lastSelected as Milestone;
				ProjectHelper helper = new ProjectHelper( _manager );
				Project currentProject = helper.GetMilestoneProject( currentMilestone );
				_lastSelected = currentProject;
				ProjectMainForm.DeleteMilestone( _manager, currentProject, currentMilestone );
			}
		}

        // simple local delegate.  Does nothing;
        private void taskChangedDelegate( Task task, EditType type)
        {
        }

		// add a task to the current milestone
		private void addTaskToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if( _lastSelected is Milestone )
			{
                Milestone currentMilestone = _lastSelected as Milestone;
                // New tasks go into the milestone's own TaskList. The change callback does
                // nothing, so the tree is not updated from this handler.
                ProjectMainForm.AddTask(_manager, _attachmentPlugins, null, _mode, currentMilestone, currentMilestone.TaskList, taskChangedDelegate, false);
			}
		}

		// edit the current task
		private void editTaskToolStripMenuItem_Click(object sender, EventArgs e)
		{
            if (_lastSelected is Task)
            {
                ProjectMainForm.EditTask(_manager, _attachmentPlugins, _lastSelected as Task, _mode, null, false);
            }
        }

		// remove a task from the milestone
		private void deleteTaskToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(_lastSelected is Task)
			{
				Task task = _lastSelected as Task;
				// A top-level task is removed from its milestone's TaskList. A subtask is removed
				// from its parent's SubTasks, with the parent passed as the container. In both
				// cases the selection moves to the milestone and its node is activated.
				if(!task.IsSubTask())
				{
					ProjectHelper helper = new ProjectHelper( _manager );
					Milestone targetMilestone = helper.GetTaskMilestone( task );
					_lastSelected = targetMilestone;
                    ProjectMainForm.DeleteTask(_manager, targetMilestone, task, targetMilestone.TaskList, null );
				}
				else 
				{
					ProjectHelper helper = new ProjectHelper( _manager );
					Milestone targetMilestone = helper.GetTaskMilestone( task.ParentTask );
					_lastSelected = targetMilestone;
                    ProjectMainForm.DeleteTask(_manager, task.ParentTask, task, task.ParentTask.SubTasks, null );
				}
				selectNodeByItem(_lastSelected);
			}
		}

		// add a subtask
		private void addSubtaskToolStripMenuItem_Click(object sender, EventArgs e)
		{
            if (_lastSelected is Task)
            {
                Task currentTask = _lastSelected as Task;
                // The subtask goes into the selected task's SubTasks, with the same callback that
                // does nothing as addTaskToolStripMenuItem_Click.
                ProjectMainForm.AddTask(_manager, _attachmentPlugins, null, _mode, currentTask, currentTask.SubTasks, taskChangedDelegate, false);
            }
		}

		private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
            // BeginUpdate and EndUpdate wrap the collapse, so the tree repaints once.
            treeViewTasks.BeginUpdate();
            treeViewTasks.CollapseAll();
            treeViewTasks.EndUpdate();
		}

		private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
            treeViewTasks.BeginUpdate();
            treeViewTasks.ExpandAll();
            treeViewTasks.EndUpdate();
		}

		/// <summary>
		/// Works only when a task is selected and the tree has an active node. The tooltip opens 60
		/// pixels right of the node's left edge and just below its bottom edge, and stays for 300 *
		/// 100 = 30000 ms. Setting _showingTaskDetails makes later task selections open it again.
		/// </summary>
		private void showTaskDetails()
		{
			if(_lastSelected is Task) 
			{
                if (null != treeViewTasks.ActiveNode)
                {
                    Task task = _lastSelected as Task;
                    _showingTaskDetails = true;
                    UltraTreeNode selectedNode = treeViewTasks.ActiveNode;
                    ProjectHelper helper = new ProjectHelper(_manager);
                    string taskSummary = helper.GetTaskSummaryString(task);

                    Point selectedNodePoint = new Point(selectedNode.Bounds.Left + 60, selectedNode.Bounds.Top + selectedNode.Bounds.Height);

                    // The title tells a task from a subtask, and both name Escape as the key that
                    // closes it, which treeViewTasks_KeyDown handles.
                    if (!task.IsSubTask())
                        toolTip1.ToolTipTitle = Localizer.Instance.Translate("Task Summary (ESC Key to Close)");
                    else
                        toolTip1.ToolTipTitle = Localizer.Instance.Translate("Subtask Summary (ESC Key to Close)");
                    toolTip1.Show(taskSummary, treeViewTasks, selectedNodePoint, 300 * 100);
                    toolTip1.Show(taskSummary, treeViewTasks, selectedNodePoint, 300 * 100);
                }
			}
		}

		/// <summary>
		/// Clearing the flag stops selectItem from opening the tooltip again on the next task
		/// selection.
		/// </summary>
		private void hideTaskDetails()
		{
			_showingTaskDetails = false;
			toolTip1.Hide(treeViewTasks);
		}

		private void showTaskDetailsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			showTaskDetails();
		}

		/// <summary>
		/// Leaving the tree closes the tooltip, so it does not stay open over other controls.
		/// </summary>
		private void treeViewTasks_Leave(object sender, EventArgs e)
		{
			hideTaskDetails();
		}

		private void treeViewTasks_KeyDown(object sender, KeyEventArgs e)
		{
			// Escape hides the summary and Ctrl+Alt+S shows it; the show works only for a task
			// selection.
			if(e.KeyCode == Keys.Escape)
			{
				hideTaskDetails();
			}
			else if(e.Control && e.Alt && e.KeyCode == Keys.S)
			{
				showTaskDetails();
			}
		}

		/// <summary>
		/// Collapses everything and then expands only the root, which leaves project nodes visible.
		/// It relies on RefreshData having put the overview root first in the tree.
		/// </summary>
		private void expandToProjectsToolStripMenuItem_Click(object sender, EventArgs e)
		{
            treeViewTasks.BeginUpdate();
			treeViewTasks.CollapseAll();
			treeViewTasks.Nodes[0].Expanded = true;
            treeViewTasks.EndUpdate();
		}

		private void attachmentsToolStripMenuItem_Click(object sender, EventArgs e)
		{
            // Manager-level attachments open only when nothing or the overview (tag "overview") is
            // selected. Editing them needs full control of security settings, otherwise the form opens read-only.
            if (_lastSelected == null || _lastSelected is string)
            {
                EditModeType currentMode = _mode;
                if (_manager.LoggedInUser.Role.GetPermission("edit_securitysettings") != PermissionType.Edit)
                {
                    currentMode = EditModeType.ReadOnly;
                }
                FormAttachments frmAttachments = new FormAttachments();
                frmAttachments.Mode = currentMode;
                frmAttachments.Attachable = _manager;
                frmAttachments.ShowDialog();
            }
		}

		/// <summary>
		/// The project attachments dialog is read-only unless the role holds Edit on edit_projects.
		/// </summary>
		private void attachmentsToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			if(_lastSelected is Project)
			{
                EditModeType currentMode = _mode;
                if (_manager.LoggedInUser.Role.GetPermission("edit_projects") != PermissionType.Edit)
                {
                    currentMode = EditModeType.ReadOnly;
                }
				FormAttachments frmAttachments = new FormAttachments();
                frmAttachments.Mode = currentMode;
                frmAttachments.Attachable = _lastSelected as Project;
				frmAttachments.ShowDialog();
			}
		}

		/// <summary>
		/// The task attachments dialog is read-only unless the role holds Edit on edit_tasks.
		/// </summary>
		private void attachmentsToolStripMenuItem2_Click(object sender, EventArgs e)
		{
			if(_lastSelected is Task)
			{
                EditModeType currentMode = _mode;
                if (_manager.LoggedInUser.Role.GetPermission("edit_tasks") != PermissionType.Edit)
                {
                    currentMode = EditModeType.ReadOnly;
                }
				FormAttachments frmAttachments = new FormAttachments();
                frmAttachments.Mode = currentMode;
                frmAttachments.Attachable = _lastSelected as Task;
				frmAttachments.ShowDialog();
			}
		}

		/// <summary>
		/// The properties dialog gets the requested mode with no permission override, unlike the
		/// attachment dialogs.
		/// </summary>
		private void projectFilePropertiesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormProjectData frmProperties = new FormProjectData();
            frmProperties.Manager = _manager;
            frmProperties.Mode = _mode;
			frmProperties.ShowDialog();
		}
        #region Dispose Operations
        /// <summary>
        /// Disposes the components contained within this usercontrol
        /// </summary>
        /// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
        {
            // The milestone and task views are closed first, so their overview layouts are written
            // out before the child controls are disposed. A control never loaded has no views.
            if (null != _milestoneView)
            {
                _milestoneView.Close("ProjectMilestoneViewOverview");
                _taskView.Close("ProjectTaskViewOverview");
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            if (_autoSave)
            {
                // Writes the key that LoadSizes and the Load handler read, but only when AutoSave
                // is on.
                ProjectManagerSettings.Settings.SetInteger(Name + ".SplitterDistance", splitContainerMain.SplitterDistance);
            }
        }

        #endregion
    }
}
