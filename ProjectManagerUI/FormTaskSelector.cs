/*
 * Shows a dialog for picking tasks, or milestones when MilestoneSelect is set, from a tree of the
 * manager's projects, each project's milestones and their nested tasks. The caller sets Manager
 * and the option properties before showing the form. Load then restores the saved position and
 * size, builds the tree with RefreshData and sets OK with validate. Every tree selection passes
 * through selectItem, which records the item in _lastSelected and updates the Add button, context
 * menu and OK. Add, double-click and Remove edit the selections list, which SelectedTasks and
 * SelectedMilestones read, falling back to _lastSelected when it is empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ProjectSettings;
using ProjectLib;

namespace ProjectManagerUI
{
    public partial class FormTaskSelector : Form
    {
        /// <summary>
        /// Tag object (project, milestone or task) of the node selected most recently. RefreshData
        /// uses it to reselect the same item after a rebuild, and the Selected* properties fall
        /// back to it.
        /// </summary>
        private object _lastSelected = null;
        /// <summary>
        /// Task left out of the tree by addTasks, along with its whole subtree. RefreshData also
        /// bolds the project that holds it.
        /// </summary>
        private Task _parentTask = null;
        /// <summary>
        /// When set, Load hides the selections group and selectItem skips the help tooltip, so the
        /// result comes from the tree selection alone.
        /// </summary>
        private bool _singleSelect = false;
        private bool _milestoneSelect = false;
        private bool _hideCompleted = false;
        private bool _hideCompletedMilestones = false;
        /// <summary>
        /// Ensures the help tooltip appears at most once per form instance.
        /// </summary>
        private bool _showedHelp = false;
        /// <summary>
        /// True while the task summary tooltip is open, so selecting another task re-shows the
        /// summary for that task. hideTaskDetails clears it.
        /// </summary>
        private bool _showingTaskDetails = false;

        public FormTaskSelector()
        {
            InitializeComponent();
            TSGlobalize.Localizer.Instance.TranslateControls(this);

            // AfterSelect is attached here rather than in the designer; RefreshData detaches and
            // reattaches this same handler around each rebuild.
            this.treeViewTasks.AfterSelect += new TreeViewEventHandler(treeViewTasks_AfterSelect);
            this.treeViewTasks.KeyDown += new KeyEventHandler(treeViewTasks_KeyDown);
            this.treeViewTasks.Leave += new System.EventHandler(treeViewTasks_Leave);
        }

        private void treeViewTasks_Leave(object sender, EventArgs e)
        {
            this.hideTaskDetails();
        }
        
        private void treeViewTasks_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the summary tooltip, and Ctrl+Alt+S opens it for the selected task.
            if(e.KeyCode == Keys.Escape)
            {
                this.hideTaskDetails();
            }
            else if(e.Control && e.Alt && e.KeyCode == Keys.S)
            {
                this.showTaskDetails();
            }
        }

        private void treeViewTasks_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Every node's Tag holds the project, milestone or task object it displays.
            TreeNode node = e.Node;
            this.selectItem(node.Tag);            
        }

        /// <summary>
        /// The setters below only store values. They must be set before Load, since RefreshData
        /// returns at once while _manager is null.
        /// </summary>
        public ProjectManager Manager
        {
            set { _manager = value; }
        }

        public bool SingleSelect
        {
            set { _singleSelect = value; } 
        }

        public bool MilestoneSelect
        {
            set { _milestoneSelect = value; }
        }

        public bool HideCompleted
        {
            set 
            {
                // Only records the flag; the tree is not rebuilt until RefreshData runs.
                _hideCompleted = value;
                // The handler is detached so that setting the box from code does not run
                // checkBoxHideCompleted_CheckedChanged, which would call RefreshData before the manager and
                // other options have been set.
                this.checkBoxHideCompleted.CheckedChanged -= new System.EventHandler(this.checkBoxHideCompleted_CheckedChanged);
                this.checkBoxHideCompleted.Checked = value;
                this.checkBoxHideCompleted.CheckedChanged += new System.EventHandler(this.checkBoxHideCompleted_CheckedChanged);
            }
        }

        public bool HideCompletedMilestones
        {
            set { _hideCompletedMilestones = value; }
        }

        public Task ParentTask
        {
            set { _parentTask = value; }
        }
        /// <summary>
        /// Null until Manager is set.
        /// </summary>
        ProjectManager _manager;

        /// <summary>
        /// Adds each task in tasks under node, then recurses into its SubTasks. The node key is the
        /// task id string, which listBoxSelections_SelectedIndexChanged searches for with Find.
        /// </summary>
        private void addTasks(List<Task> tasks, TreeNode node)
        {
            TreeNode tNode;
            foreach (Task task in tasks)
            {
                // Skipping here also skips the task's subtasks, because the recursive call at the
                // end of the loop is never reached.
                if (_hideCompleted && task.Completed)
                {
                    continue;
                }

                if (task == _parentTask)
                {
                    continue;
                }

                tNode = node.Nodes.Add(task.Id.ToString(),task.TaskName);
                tNode.Tag = task;
                // Indexes follow the order of imageList1: 2 for a task, 3 for a subtask, and 4 for
                // any selected node.
                if (!task.IsSubTask()) tNode.ImageIndex = 2;
                else tNode.ImageIndex = 3;
                tNode.SelectedImageIndex = 4;

                // Reselects the item that was selected before the rebuild, since the old nodes
                // were cleared.
                if (task == _lastSelected)
                {
                    treeViewTasks.SelectedNode = tNode;
                    tNode.Expand();
                }
                                
                // Completed tasks are gray. Open tasks are dark red when overdue, dark green when
                // due today, otherwise black.
                if (task.Completed)
                {
                    tNode.Checked = true;
                    tNode.ForeColor = Color.Gray;
                }
                else
                {
                    if (task.IsOverDue)
                    {
                        tNode.ForeColor = Color.DarkRed;
                    }
                    else if (task.IsDueToday)
                    {
                        tNode.ForeColor = Color.DarkGreen;
                    }
                    else
                    {
                        tNode.ForeColor = Color.Black;
                    }
                }
                this.addTasks(task.SubTasks, tNode);
            }
        }

        /// <summary>
        /// Rebuilds the whole tree from the manager's data. AfterSelect is detached during the
        /// build so that each SelectedNode assignment does not run selectItem and overwrite
        /// _lastSelected partway through. Only the node that ends up selected is passed to
        /// selectItem, in the finally block.
        /// </summary>
        public void RefreshData()
        {
            // Runs before the null check, so the summary tooltip closes even when there is no
            // manager.
            this.hideTaskDetails();
            TreeNode selectNode = null;
            if (null == _manager) return;
            treeViewTasks.BeginUpdate();            
            treeViewTasks.AfterSelect -= new TreeViewEventHandler(treeViewTasks_AfterSelect);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                treeViewTasks.Nodes.Clear();
                List<Project> projects = _manager.GetProjectList();
                // Projects are shown in descending priority order.
                projects.Sort(new GenericProjectPriorityDescComparer());

                Project selectProject = null;
                // The parent task's project is found through its milestone; that project is bolded
                // and moved to the top.
                if (null != _parentTask)
                {
                    ProjectHelper helper = new ProjectHelper(_manager);
                    Milestone selectMilestone = helper.GetTaskMilestone(_parentTask);
                    selectProject = helper.GetMilestoneProject(selectMilestone);
                }

                foreach (Project project in projects)
                {
                    TreeNode pNode = treeViewTasks.Nodes.Add(project.Id.ToString(),project.ToString());
                    pNode.Tag = project;
                    pNode.ImageIndex = 0;
                    pNode.SelectedImageIndex = 4;

                    if (project == selectProject)
                    {
                        pNode.NodeFont = new Font(this.Font, FontStyle.Bold);
                        // Only when nothing was selected before does the parent's project become
                        // the selection and get marked for moving to the top.
                        if (_lastSelected == null)
                        {
                            treeViewTasks.SelectedNode = pNode;
                            _lastSelected = project;
                            selectNode = pNode;
                        }
                    }

                    List<Milestone> milestones = project.GetMilestoneList(new GenericMilestoneComparerDue());

                    // Floats, so the percentage divisions below are not truncated.
                    float projectTotalCount = 0;
                    float projectCompleteCount = 0;
                    bool hasOverDue = false;

                    foreach (Milestone milestone in milestones)
                    {
                        MilestoneCountStruct mcs = milestone.MilestoneCounts;
                        float completeCount = mcs.CompleteCount;
                        float totalCount = mcs.TotalCount;

                        // Totals are added before the hide check, so hidden completed milestones
                        // still count toward the project's percentage and overdue colour.
                        projectTotalCount += totalCount;
                        projectCompleteCount += completeCount;
                        if (mcs.TotalOverdue > 0) hasOverDue = true;

                        // Example: 3 complete of 8 gives 37.5, shown as 38 after Convert.ToInt32.
                        // A milestone with no tasks gives 0/0 = NaN, which is shown as 0.
                        float percentComplete = ((completeCount / totalCount) * 100);
                        if (float.IsNaN(percentComplete)) percentComplete = 0;

                        if (_hideCompletedMilestones && milestone.IsComplete)
                        {
                            continue;
                        }
                        else
                        {
                            // Produces text such as "Name [38% of 8]".
                            string mText = string.Format("{1} [{0}% of {2}]", Convert.ToInt32(percentComplete), milestone.Name, mcs.TotalCount);
                            TreeNode mNode = pNode.Nodes.Add(milestone.Id.ToString(),mText);
                            mNode.Tag = milestone;
                            mNode.ImageIndex = 1;
                            mNode.SelectedImageIndex = 4;

                            if (milestone == _lastSelected)
                            {
                                treeViewTasks.SelectedNode = mNode;
                                mNode.Expand();
                            }
                            this.addTasks(milestone.GetTaskList(new GenericTaskComparerRating()), mNode);
                        }
                    }

                    if (projectTotalCount > 0)
                    {
                        // Example: milestones of 2/4 and 1/6 give 3/10, shown as "Project [30% of
                        // 10]". A project with no tasks shows its plain name.
                        float percentComplete = ((projectCompleteCount / projectTotalCount) * 100);
                        pNode.Text = string.Format("{1} [{0}% of {2}]", Convert.ToInt32(percentComplete), project.ToString(), projectTotalCount);
                    }
                    else
                    {
                        pNode.Text = project.ToString();
                    }

                    // Dark red if any milestone, hidden or not, has an overdue task.
                    if (hasOverDue) pNode.ForeColor = Color.DarkRed;

                    if (project == _lastSelected)
                    {
                        treeViewTasks.SelectedNode = pNode;
                    }
                }

                if (null != selectNode)
                {
                    selectNode.Expand();
                    // Removing the node and inserting it at index 0 moves the parent task's
                    // project to the top. It is selected again after the move.
                    treeViewTasks.Nodes.Remove(selectNode);
                    treeViewTasks.Nodes.Insert(0, selectNode);
                    treeViewTasks.SelectedNode = selectNode;
                }
            }
            finally
            {
                // Runs in finally so that the handler is reattached, redraw resumes and the cursor
                // is reset even if reading the manager throws.
                treeViewTasks.AfterSelect += new TreeViewEventHandler(treeViewTasks_AfterSelect);
                // One selectItem call brings _lastSelected, the Add button, the context menu and
                // OK in line with the final selection.
                if(null != treeViewTasks.SelectedNode) selectItem(treeViewTasks.SelectedNode.Tag);
                treeViewTasks.EndUpdate();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// OK is enabled when the selections list has entries. With an empty list, OK is enabled
        /// only when the tree selection is a task, or a milestone while _milestoneSelect is set.
        /// This lets a single-select dialog finish with only a tree selection.
        /// </summary>
        private void validate()
        {
            if (listBoxSelections.Items.Count > 0)
            {
                buttonOK.Enabled = true;
            }
            else
            {
                if (treeViewTasks.SelectedNode == null ||
                    (!(treeViewTasks.SelectedNode.Tag is Task)
                    && !(treeViewTasks.SelectedNode.Tag is Milestone)))
                {
                    buttonOK.Enabled = false;
                }
                else
                {
                    if (!_milestoneSelect && treeViewTasks.SelectedNode.Tag is Milestone) buttonOK.Enabled = false;
                    else buttonOK.Enabled = true;
                }
            }
        }

        private void selectItem(object item)
        {
            // A null item leaves _lastSelected unchanged and skips validate, so OK keeps its last
            // state.
            if (item == null)
            {
                toolStripButtonAddTask.Enabled = false;
                treeViewTasks.ContextMenuStrip = null;
            }
            else
            {
                _lastSelected = item;

                if (item is Project)
                {
                    toolStripButtonAddTask.Enabled = false;
                    treeViewTasks.ContextMenuStrip = null;
                }
                else if (item is Milestone)
                {
                    if (_milestoneSelect)
                    {
                        toolStripButtonAddTask.Enabled = true;
                        treeViewTasks.ContextMenuStrip = null;
                    }
                    else
                    {
                        toolStripButtonAddTask.Enabled = false;
                        treeViewTasks.ContextMenuStrip = null;
                    }
                }
                else if (item is Task)
                {
                    // Re-shows an open summary so that it describes the newly selected task.
                    if (_showingTaskDetails) showTaskDetails();
                    toolStripButtonAddTask.Enabled = true;
                    treeViewTasks.ContextMenuStrip = contextMenuStripTask;

                    if (!_showedHelp && !_singleSelect)
                    {
                        string text = "To add Tasks to the selection list, click The Add Task button or\n";
                        text += "double-click the selected Task in the tree.  Click OK when you are done.";
                        // Displayed at offset 10,10 over the selections list for 8000 ms; hovering
                        // over the Add button hides it.
                        toolTip1.Show(text, listBoxSelections, 10, 10, 8000);
                        _showedHelp = true;
                    }
                }

                this.validate();
            }
        }

        private void FormTaskSelector_Load(object sender, EventArgs e)
        {
            // StartPosition is Manual, so this saved Location is honoured; it defaults to 50,50.
            // Size defaults to the designer size.
            this.Location = ProjectManagerSettings.Settings.GetPoint("TaskSelectLocation", new Point(50, 50));
            this.Size = ProjectManagerSettings.Settings.GetSize("TaskSelectSize", this.Size);
            this.RefreshData();
            this.validate();

            if (_singleSelect)
            {
                // With the selections group hidden, the result comes only from _lastSelected.
                groupBoxSelections.Visible = false;
            }

            ProjectMainForm.EnsureFormVisible(this);
        }

        public List<Task> SelectedTasks
        {
            get
            {
                // Milestones in the selections list are skipped here; SelectedMilestones returns
                // them.
                List<Task> list = new List<Task>();

                if (listBoxSelections.Items.Count > 0)
                {
                    foreach (object item in listBoxSelections.Items)
                    {
                        if (item is Task) list.Add(item as Task);
                    }
                }
                else
                {
                    // The item of the selected node, kept by selectItem: under Mono the tree
                    // loses its selected node when the closed dialog's handle is destroyed.
                    if (_lastSelected is Task)
                    {
                        Task selectedTask = _lastSelected as Task;
                        list.Add(selectedTask);
                    }
                }
                return list;
            }
        }

        public List<Milestone> SelectedMilestones
        {
            get
            {
                List<Milestone> list = new List<Milestone>();

                if (listBoxSelections.Items.Count > 0)
                {
                    foreach (object item in listBoxSelections.Items)
                    {
                        if (item is Milestone) list.Add(item as Milestone);
                    }
                }
                else
                {
                    // The item of the selected node, kept by selectItem: under Mono the tree
                    // loses its selected node when the closed dialog's handle is destroyed.
                    if (_lastSelected is Milestone)
                    {
                        Milestone selectedMil = _lastSelected as Milestone;
                        list.Add(selectedMil);
                    }
                }
                return list;
            }
        }

        private void FormTaskSelector_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void FormTaskSelector_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saved values are read back by FormTaskSelector_Load the next time the dialog opens.
            ProjectManagerSettings.Settings.SetPoint("TaskSelectLocation", this.Location);
            ProjectManagerSettings.Settings.SetSize("TaskSelectSize", this.Size);
        }

        private void checkBoxHideCompleted_CheckedChanged(object sender, EventArgs e)
        {
            // Rebuilding keeps the current selection when its node still exists under the new
            // filter.
            _hideCompleted = checkBoxHideCompleted.Checked;
            this.RefreshData();
        }

        private void toolStripButtonAddTask_Click(object sender, EventArgs e)
        {
            // Also reached by double-clicking a tree node. Projects, and milestones when
            // _milestoneSelect is off, are not added.
            if (treeViewTasks.SelectedNode.Tag is Task || (_milestoneSelect && treeViewTasks.SelectedNode.Tag is Milestone))
            {
                object selectedItem = treeViewTasks.SelectedNode.Tag;
                // The same task or milestone is never added twice.
                if(!listBoxSelections.Items.Contains(selectedItem))
                    listBoxSelections.Items.Add(selectedItem);
            }
            validate();
        }

        private void toolStripButtonRemoveTask_Click(object sender, EventArgs e)
        {
            // The selected items are copied first, because removing items changes SelectedItems
            // while it is being enumerated.
            List<object> removeList = new List<object>();
            foreach (object item in listBoxSelections.SelectedItems)
            {
                removeList.Add(item);
            }
            // Detached so that each removal does not move the tree selection to another task.
            this.listBoxSelections.SelectedIndexChanged -= new System.EventHandler(this.listBoxSelections_SelectedIndexChanged);
            foreach (object item in removeList) 
                listBoxSelections.Items.Remove(item);
            this.listBoxSelections.SelectedIndexChanged += new System.EventHandler(this.listBoxSelections_SelectedIndexChanged);

            validate();
        }

        private void treeViewTasks_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            toolStripButtonAddTask_Click(sender, e);
        }

        private void listBoxSelections_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only task entries move the tree selection; a milestone entry gives null and returns.
            Task selectedTask = listBoxSelections.SelectedItem as Task;
            if (selectedTask == null) return;
            // Searches every level by the id key set in addTasks and uses the first match.
            TreeNode[] selectNodes = treeViewTasks.Nodes.Find(selectedTask.Id.ToString(), true);

            if (selectNodes.Length > 0)
            {
                treeViewTasks.SelectedNode = selectNodes[0];
                // A task node always has a parent, either its milestone or its parent task, so
                // Parent is not null here.
                selectNodes[0].Parent.Expand();
                treeViewTasks.HideSelection = false;
            }
        }

        private void toolStripButtonAddTask_MouseHover(object sender, EventArgs e)
        {
            this.toolTip1.Hide(this.listBoxSelections);
        }

        private void seeTaskDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showTaskDetails();
        }

        private void showTaskDetails()
        {
            // Shown only when a task is recorded and a node is selected. The tooltip sits 60 px
            // right of the node's left edge, just below it, for 30 s.
            if (_lastSelected is Task)
            {
                if (treeViewTasks.SelectedNode != null)
                {
                    Task selectedTask = _lastSelected as Task;
                    _showingTaskDetails = true;
                    TreeNode selectNode = treeViewTasks.SelectedNode;
                    ProjectHelper helper = new ProjectHelper(_manager);
                    string text = helper.GetTaskSummaryString(selectedTask);
                    Point point = new Point(selectNode.Bounds.Left + 60, selectNode.Bounds.Top + selectNode.Bounds.Height);
                    if (!selectedTask.IsSubTask()) toolTip1.ToolTipTitle = "Task Summary (ESC Key to Close)";
                    else toolTip1.ToolTipTitle = "Subtask Summary (ESC Key to Close)";
                    toolTip1.Show(text, treeViewTasks, point, 30000);
                    toolTip1.Show(text, treeViewTasks, point, 30000);
                }
            }
        }

        /// <summary>
        /// Called on Escape, when the tree loses focus and at the start of every RefreshData.
        /// </summary>
        private void hideTaskDetails()
        {
            _showingTaskDetails = false;
            toolTip1.Hide(this.treeViewTasks);
        }
    }
}
