/*
 * Implements the main form's project workflow: logging in, refreshing the views when the project
 * manager posts changes, switching between edit and read mode, switching between the per-project
 * tabs and an overview tree, creating and opening project files, and adding, editing and deleting
 * projects, milestones and completed tasks. Change events from _manager reach the handlers here,
 * and the handlers call refresh methods that read the current state back from _manager. Opening or
 * creating a file builds a new source and store, hooks the store's events, replaces _source, and
 * then either loads it or creates a manager. The fields _manager, _source, _editMode and
 * _globalOverviewDisplayed are shared by nearly every method. The projects combo box handler is
 * detached whenever its selection is set from code, so that selection does not loop back through
 * setProjectOperation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

using System.Text;
using System.Windows.Forms;
using System.IO;

using SelroVik;
using ProjectSources;
using ProjectLib;

using ProjectUserControls;
using TSControls;

using ProjectControls;
using ProjectPlugins;
using ProjectSettings;

using SettingsLib;

namespace ProjectManagerUI
{
    //------------------------------------------------------------------------
    // Form: ProjectMainForm
    //------------------------------------------------------------------------
    public partial class ProjectMainForm : Form, ISubscriber
    {
        #region Form Methods And Functions

        #region Login

        /// <summary>
        /// Returns true when a user ends up logged in, either by silent re-authentication, through
        /// the login dialog, or because security is off. It returns false only when the login
        /// dialog is declined, and in that case the manager still falls back to its default user,
        /// so the caller can tell a refused login from a successful one.
        /// </summary>
        private bool loginOperation(IProjectStore store, ProjectManager manager)
        {
            bool Result = false;

            if ((null != manager) && (manager.SecurityEnabled))
            {
                // The dialog is built before it is known whether it will be shown, and it is given
                // the selected project file so that it can show which file the login is for.
                FormLogin FormLogin = new FormLogin
                {
                    Manager = manager,
                    LoginPath = Source.SelectedProjectFile
                };

                //User Provided Id And Password
                if (null != LoggedInUser)
                {
                    // A user kept from an earlier login is checked again against this manager.
                    // Only a non-null result counts, so a user the manager does not recognise
                    // falls through to the dialog below.
                    User User = manager.AuthenticateUser(LoggedInUser);
                    if (null != User)
                    {
                        LoggedInUser = User;
                        Result = true;
                    }
                }

                // The dialog is reached only when there was no stored user or the silent check
                // failed.
                if (false == Result)
                {
                    if (DialogResult.OK == FormLogin.ShowDialog())
                    {
                        LoggedInUser = FormLogin.User;
                        Result = true;
                    }
                    else
                    {
                        // When the dialog is cancelled, the default user is logged in, but the
                        // method still returns false.
                        LoggedInUser = manager.DefaultUser;
                        manager.MakeDefaultLoggedIn();

                        Result = false;
                    }
                }
            }
            else
            {
                // When security is disabled, the default user is logged in without any prompt and
                // the login counts as a success.
                LoggedInUser = manager.DefaultUser;
                manager.MakeDefaultLoggedIn();
                Result = true;
            }

            return Result;
        }

        #endregion Login

        #region Refresh Methods

        /// <summary>
        /// Change posts may arrive on a thread other than the UI thread. In that case the same
        /// arguments are captured and this method is queued again with BeginInvoke, which returns
        /// at once. On the UI thread InvokeRequired is false, so the second pass runs the refresh
        /// branch.
        /// </summary>
        private void manager_ProjectDataChanged(Guid id, long internalVersion, PostType postType, EditType editType, object data)
        {
            //If not on the same thread we need to call it again in the proper context.
            if (this.InvokeRequired)
            {
                //Create a delegate to handle the call
                System.Windows.Forms.MethodInvoker ProjectDataChangedDelegate = new System.Windows.Forms.MethodInvoker(delegate()
                    {
                        //Recursive call to site in original context;
                        manager_ProjectDataChanged(id, internalVersion, postType, editType, data);
                    });

                //Ask the context to fire the anonomous method that has captured occurred
                this.BeginInvoke(ProjectDataChangedDelegate);
            }
            else
            {                
                //If the data is valid and has a friendly ToString use it.
                string DataString = string.Empty;

                if (null != data)
                    DataString = data.ToString();
                
                try
                {
                    // Only record, remote-change, bulk and manager posts trigger the full refresh.
                    // Every other post type only reaches the dirty-state update at the end.
                    if (((postType == PostType.Record) || (postType == PostType.ProjectRemoteChanged) || (postType == PostType.Bulk) || (postType == PostType.Manager)))
                    {
                        // Lock and unlock edits within those post types also skip the full refresh
                        // and only update the dirty state.
                        if ((editType != EditType.Locked) && (editType != EditType.Unlocked))
                        {
                            refreshVisuals();
                            RefreshReports();
                            refreshLabelForm();

                            if (null != _usersForm)
                                _usersForm.RefreshData();

                            // The overview tree is refreshed only while it is shown. setGlobalView
                            // refreshes it again each time it is made visible.
                            if (_projectTree.Visible)
                                _projectTree.RefreshData();

                            refreshProjectList();
                            refreshProjectDetails();

                            refreshMilestoneList(_manager.CurrentProject, true);
                            refreshTaskList();

                            // Unlike the selection-change handlers, which call
                            // refreshProjectPlugins with no arguments, this path passes the post
                            // type, edit type and payload on to the plugins.
                            ProjectChangeData Data = new ProjectChangeData(postType, editType, data);
                            refreshProjectPlugins(Data);
                        }
                    }

                    // Runs for every post, so the Changes label and the Save item follow the
                    // manager's Dirty flag even when nothing else was redrawn.
                    refreshDirtyState();
                }
                finally { ; }
            }
        }

        /// <summary>
        /// Keeps the combo box in step with the manager's current project, then refreshes
        /// everything that depends on that project. In overview mode the combo stays on its
        /// Overview entry at index 0.
        /// </summary>
        private void manager_CurrentProjectChanged(object sender, EventArgs e)
        {
            if (toolStripComboBoxProjects.SelectedItem != _manager.CurrentProject)
            {
                if (false == _globalOverviewDisplayed)
                {
                    // The selection handler is removed so that this assignment does not run
                    // setProjectOperation and set CurrentProject a second time. The finally block
                    // reattaches it even if the assignment throws.
                    toolStripComboBoxProjects.SelectedIndexChanged -= new System.EventHandler(toolStripComboBoxProjects_SelectedIndexChanged);
                    try
                    {
                        toolStripComboBoxProjects.SelectedItem = _manager.CurrentProject;
                    }
                    finally { toolStripComboBoxProjects.SelectedIndexChanged += new System.EventHandler(toolStripComboBoxProjects_SelectedIndexChanged); }
                }
            }

            //Update Milestone Page
            _milestoneView.Project = _manager.CurrentProject;

            refreshProjectDetails();
            refreshMilestoneList(_manager.CurrentProject, true);
            refreshProjectClockText();
            refreshProjectPlugins();
            
            //Remember this projec for the next time we run
            if (ProjectManagerSettings.Settings.LastProjectSelected.ContainsKey(_manager.Id))
            {
                // The current project's id is stored under the manager's id so it can be selected
                // again on the next run. A null current project leaves any stored entry as it was.
                if (null != _manager.CurrentProject)
                    ProjectManagerSettings.Settings.LastProjectSelected[_manager.Id] = _manager.CurrentProject.Id;
            }
            else
            {
                if (null != _manager.CurrentProject)
                    ProjectManagerSettings.Settings.LastProjectSelected.Add(_manager.Id, _manager.CurrentProject.Id);
            }
        }

        /// <summary>
        /// A new milestone changes which tasks apply, so the task view is reloaded along with the
        /// plugins.
        /// </summary>
        private void _manager_CurrentMilestoneChanged(object sender, EventArgs e)
        {
            refreshProjectPlugins();
            refreshTaskList();
        }

        private void manager_CurrentTaskChanged(object sender, EventArgs e)
        {
            refreshProjectPlugins();
        }

        private void manager_CurrentNoteChanged(object sender, EventArgs e)
        {
            refreshProjectPlugins();
        }

        /// <summary>
        /// Fills the status strip from the manager passed in. The final dirty-state step reads the
        /// _manager field instead, so it reflects whichever manager the form currently holds.
        /// </summary>
        private void refreshStatusStrip(ProjectManager manager)
        {
            toolStripStatusLabelLastSerialized.Text = TSGlobalize.Localizer.Instance.Translate("Last Saved: ") + manager.LastSerialized.ToString();
            toolStripStatusLabelVersion.Text = TSGlobalize.Localizer.Instance.Translate("Version: ") + manager.SerializationVersion.ToString();
            toolStripStatusLabelUser.Text = TSGlobalize.Localizer.Instance.Translate("Logged In: ") + manager.LoggedInUser.UserName;

            refreshDirtyState();
        }

        /// <summary>
        /// Whichever runs last decides whether Save is enabled, this method or setEditMode. A dirty
        /// manager enables Save here even if setEditMode disabled it earlier.
        /// </summary>
        private void refreshDirtyState()
        {
            if (_manager.Dirty)
            {
                toolStripStatusLabelChanges.Text = TSGlobalize.Localizer.Instance.Translate("Changes");
                this.saveProjectToolStripMenuItem.Enabled = true;
            }
            else
            {
                toolStripStatusLabelChanges.Text = TSGlobalize.Localizer.Instance.Translate("No Changes");                
                this.saveProjectToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds the combo box. Index 0 is always the localized Overview string and the projects
        /// follow it. The selection handler stays attached here, so setting SelectedIndex or
        /// SelectedItem below can raise SelectedIndexChanged and run setProjectOperation.
        /// </summary>
        private void refreshProjectList()
        {
            try
            {
                toolStripComboBoxProjects.Items.Clear();
                toolStripComboBoxProjects.Items.Add(TSGlobalize.Localizer.Instance.Translate("Overview"));

                if (_manager.Projects.Count > 0)
                {
                    // BeginUpdate and EndUpdate stop the combo from repainting once per added
                    // item. The finally block guarantees that painting resumes.
                    toolStripComboBoxProjects.BeginUpdate();
                    try
                    {
                        //Copy The List So We Don't Get Corrupted
                        List<Project> ProjectList = _manager.GetProjectList();

                        //Sort the Projects By Priority
                        GenericProjectPriorityDescComparer Comparer = new GenericProjectPriorityDescComparer();
                        // Only the list copy is sorted, so the manager's own order is left
                        // unchanged.
                        ProjectList.Sort(Comparer);

                        foreach (Project item in ProjectList)
                        {
                            // Archived projects are added only while _showArchivedProjects is set.
                            if ((true == item.Archived) && (false == _showArchivedProjects)) continue;

                            toolStripComboBoxProjects.Items.Add(item);
                        }
                    }
                    finally { toolStripComboBoxProjects.EndUpdate(); }

                    // After the rebuild, the selection is restored to Overview or to the current
                    // project, depending on which view is shown.
                    if (_globalOverviewDisplayed)
                        toolStripComboBoxProjects.SelectedIndex = 0;
                    else
                    {
                        toolStripComboBoxProjects.SelectedItem = _manager.CurrentProject;
                    }
                }
                else
                {
                    // With no projects, the Overview entry is selected and the current project is
                    // cleared. setProjectOperation then switches the form to the overview.
                    toolStripComboBoxProjects.SelectedIndex = 0;
                    _manager.CurrentProject = null;

                    setProjectOperation();


                    refreshMilestoneList(_manager.CurrentProject, true);
                }
            }
            catch (Exception e)
            {
                throw (e);
            }
            finally { ; }
        }

        /// <summary>
        /// Reloads the milestone view from the manager, passing null as the second argument, the
        /// same call shape that populateTaskListing uses for the task view.
        /// </summary>
        private void refreshMilestoneList(Project project, bool selectItem)
        {
            _milestoneView.RefreshData(_manager, null);
        }

        private void refreshTaskList()
        {
            populateTaskListing();
        }

        private void populateTaskListing()
        {
            _taskView.RefreshData(_manager, null);
        }

        #endregion Refresh Methods

        #region Mode Locking And UI State

        /// <summary>
        /// Applies the mode to each section first and then to the menus. In Edit mode
        /// setPermissions runs last so that it can narrow what the Edit branch enabled. Calling it
        /// earlier would let the Edit settings overwrite its read-only downgrades.
        /// </summary>
        private void setEditMode(EditModeType mode)
        {
            try
            {
                setTaskEditMode(mode);
                setProjectEditMode(mode);
                setMilestoneEditMode(mode);
                setNoteEditMode(mode);
                setTagEditMode(mode);

                if (mode == EditModeType.Edit)
                {
                    editUsersToolStripMenuItem.Enabled = true;
                    saveProjectToolStripMenuItem.Enabled = true;
                    importToolStripMenuItem.Visible = true;
                    globalClockOutToolStripMenuItem.Enabled = true;
                    settingsToolStripMenuItem.Enabled = true;
                    changePasswordToolStripMenuItem.Enabled = true;
                    lockedModeToolStripMenuItem.Enabled = true;

                    // When no file is selected, for example a new project that has not been saved,
                    // the status strip shows only the mode.
                    if (Source.SelectedProjectFile != string.Empty)
                        toolStripStatusLabelFile.Text = Source.SelectedProjectFile + " - " + TSGlobalize.Localizer.Instance.Translate("Edit Mode");
                    else
                        toolStripStatusLabelFile.Text = TSGlobalize.Localizer.Instance.Translate("Edit Mode");

                    //If Security, Limit The Tools To The Roles Permissions
                    setPermissions();
                }
                else
                {
                    // In read mode the users and settings items stay enabled, while saving,
                    // importing, global clock-out, password change and the locked-mode item are
                    // turned off.
                    editUsersToolStripMenuItem.Enabled = true;
                    saveProjectToolStripMenuItem.Enabled = false;
                    importToolStripMenuItem.Visible = false;
                    globalClockOutToolStripMenuItem.Enabled = false;
                    changePasswordToolStripMenuItem.Enabled = false;
                    settingsToolStripMenuItem.Enabled = true;
                    lockedModeToolStripMenuItem.Enabled = false;

                    if (Source.SelectedProjectFile != string.Empty)
                        toolStripStatusLabelFile.Text = Source.SelectedProjectFile + " - " + TSGlobalize.Localizer.Instance.Translate("Read Mode");
                    else
                        toolStripStatusLabelFile.Text = TSGlobalize.Localizer.Instance.Translate("Read Mode");
                    
                }
            }
            finally { ; }
        }

        /// <summary>
        /// Only disables items or downgrades sections to ReadOnly and never enables anything, so it
        /// depends on setEditMode having enabled them first. Any permission value other than Edit
        /// counts as denied. Without a logged-in user it returns early and leaves the Edit-mode
        /// state as it is.
        /// </summary>
        private void setPermissions()
        {
            if (null == _manager.LoggedInUser)
                return;

            //Edit Users
            if (PermissionType.Edit != _manager.LoggedInUser.Role.GetPermission("edit_permissions"))
                editUsersToolStripMenuItem.Enabled = false;

            //Edit Settings
            if (PermissionType.Edit != _manager.LoggedInUser.Role.GetPermission("edit_settings"))
                settingsToolStripMenuItem.Enabled = false;

            //Import Items
            if (PermissionType.Edit != _manager.LoggedInUser.Role.GetPermission("imports"))
                importToolStripMenuItem.Enabled = false;

            //Export Items
            if (PermissionType.Edit != _manager.LoggedInUser.Role.GetPermission("exports"))
                toolStripMenuItemExport.Enabled = false;

            //Reports
            if (PermissionType.Edit != _manager.LoggedInUser.Role.GetPermission("reports"))
                reportsToolStripMenuItem.Enabled = false;

            //Visible Items
            if (PermissionType.Edit != _manager.LoggedInUser.Role.GetPermission("edit_projects"))
                setProjectEditMode(EditModeType.ReadOnly);

            // Each section's setter is called again with ReadOnly, which overrides the Edit mode
            // applied moments earlier in setEditMode.
            if (PermissionType.Edit != _manager.LoggedInUser.Role.GetPermission("edit_milestones"))
                setMilestoneEditMode(EditModeType.ReadOnly);

            if (PermissionType.Edit != _manager.LoggedInUser.Role.GetPermission("edit_tasks"))
                setTaskEditMode(EditModeType.ReadOnly);

            if (PermissionType.Edit != _manager.LoggedInUser.Role.GetPermission("edit_tags"))
                setTagEditMode(EditModeType.ReadOnly);

            if (PermissionType.Edit != _manager.LoggedInUser.Role.GetPermission("edit_notes"))
                setNoteEditMode(EditModeType.ReadOnly);

            // Global clock-out needs its own permission, separate from the project editing rights.
            if (PermissionType.Edit != _manager.LoggedInUser.Role.GetPermission("global_clockout"))
            {
                globalClockOutToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Any mode other than Edit disables project adding, editing, labelling and clock in/out.
        /// </summary>
        private void setProjectEditMode(EditModeType mode)
        {
            if (mode == EditModeType.Edit)
            {
                this.buttonAddProject.Enabled = true;
                this.buttonEditProject.Enabled = true;

                this.addProjectToolStripMenuItem.Enabled = true;

                toolStripButtonLabelProject.Enabled = true;
                toolStripButtonProjectClockInOut.Enabled = true;
            }
            else
            {
                this.buttonAddProject.Enabled = false;
                this.buttonEditProject.Enabled = false;

                this.addProjectToolStripMenuItem.Enabled = false;

                toolStripButtonLabelProject.Enabled = false;
                toolStripButtonProjectClockInOut.Enabled = false;
            }
        }

        private void setMilestoneEditMode(EditModeType mode)
        {
            // The milestone view receives the mode and applies it itself.
            _milestoneView.Mode = mode;

            if (mode == EditModeType.Edit)
            {
            }
            else
            {
            }
        }
        
        private void setTagEditMode(EditModeType mode)
        {
            if (mode == EditModeType.Edit)
            {
            }
            else
            {
            }
        }

        private void setNoteEditMode(EditModeType mode)
        {
        }

        private void setTaskEditMode(EditModeType mode)
        {            
            // Both the task list view and the task summary view get the same mode, so they switch
            // between edit and read together.
            _taskView.Mode = mode;
            taskSummaryView.Mode = mode;

            if (mode == EditModeType.Edit)
            {

            }
            else
            {

            }
        }

        /// <summary>
        /// Toggles between the tab pages, which show one project, and the project tree, which shows
        /// all projects. It sets _globalOverviewDisplayed, which the change handlers and
        /// setProjectOperation read. Project-specific toolbar items are hidden in the overview, and
        /// the overview button is relabelled to point at the other view.
        /// </summary>
        private void setGlobalView(bool on)
        {
            if (true == on)
            {
                _globalOverviewDisplayed = true;

                tabControl1.Visible = false;
                this._projectTree.Visible = true;

                _projectTree.Manager = _manager;
                
                List<Project> projectList = new List<Project>();

                foreach (Project item in _manager.GetProjectList())
                {
                    projectList.Add(item);
                }

                // The tree's mode and attachment plugins are set before RefreshData so that the
                // refresh uses them. Layout is suspended until configuration is done.
                _projectTree.SuspendLayout();
                try
                {
                    _projectTree.Mode = _editMode;
                    _projectTree.AttachmentPlugins = _attachmentPlugins;
                    _projectTree.RefreshData();
                }
                finally { _projectTree.ResumeLayout(); }

                toolStripButtonLabelProject.Visible = false;
                toolStripSeparator28.Visible = false;
                toolStripButtonProjectClockInOut.Visible = false;

                buttonAddProject.Visible = false;
                buttonEditProject.Visible = false;
                toolStripSeparator9.Visible = false;
                toolStripSeparator35.Visible = false;
                toolStripSeparator31.Visible = false;
                toolStripSeparator38.Visible = false;
                toolStripButtonAttachments.Visible = false;

                // In the overview this button leads back to the project view. The else branch
                // restores the globe image and the Overview text.
                toolStripButtonOverviewPage.Image = ProjectManagerUI.Properties.Resources.project;
                toolStripButtonOverviewPage.Text = TSGlobalize.Localizer.Instance.Translate("Project View");
                toolStripButtonOverviewPage.ToolTipText = "Displays the Project Summary, Milestone, and Note page.";
                toolStripButtonOverviewPage.Visible = true;

                toolStripSeparator9.Visible = false;

                reportsToolStripMenuItem.Visible = true;
                toolStripMenuItemExport.Visible = true;

                // Import is visible only in Edit mode, in both views.
                if (_editMode == EditModeType.Edit)
                    importToolStripMenuItem.Visible = true;
                else
                    importToolStripMenuItem.Visible = false;

                toolStripSeparator15.Visible = true;
            }
            else
            {
                _globalOverviewDisplayed = false;

                _projectTree.Visible = false;
                tabControl1.Visible = true;

                toolStripButtonLabelProject.Visible = true;
                toolStripSeparator28.Visible = true;
                toolStripButtonProjectClockInOut.Visible = true;

                buttonAddProject.Visible = true;
                buttonEditProject.Visible = true;
                toolStripSeparator9.Visible = true;
                toolStripSeparator35.Visible = true;
                toolStripSeparator31.Visible = true;
                toolStripSeparator38.Visible = true;
                toolStripButtonAttachments.Visible = true;

                reportsToolStripMenuItem.Visible = true;
                toolStripMenuItemExport.Visible = true;

                if (_editMode == EditModeType.Edit)
                    importToolStripMenuItem.Visible = true;
                else
                    importToolStripMenuItem.Visible = false;

                toolStripSeparator15.Visible = true;


                toolStripButtonOverviewPage.Image = ProjectManagerUI.Properties.Resources.globeOverview;
                toolStripButtonOverviewPage.Text = TSGlobalize.Localizer.Instance.Translate("Overview");
                toolStripButtonOverviewPage.ToolTipText = "Display an overview of all projects, milestones, and tasks.";
                toolStripButtonOverviewPage.Visible = true;

                toolStripSeparator9.Visible = true;
            }
        }

        /// <summary>
        /// Refreshes the docked task summary and every floating copy listed in
        /// UserControlTaskSummary.Floats. The visual summaries are refreshed only when a current
        /// project exists, because the is-check fails for null.
        /// </summary>
        private void refreshProjectDetails()
        {
            // The task summary and its floating copies list the current project's tasks (Parameter null).
            taskSummaryView.Manager = _manager;
            taskSummaryView.RefreshData();
            foreach (FormTaskSummaryFloat form in UserControlTaskSummary.Floats) form.RefreshData();
            if (_manager.CurrentProject is Project)
            {
                refreshVisuals();
            }
            else
            {
            }
        }
        /// <summary>
        /// Each visual display reloads from the whole manager instead of receiving a single
        /// project.
        /// </summary>
        private void refreshVisuals()
        {
            foreach (UserControlVisualDisplay item in _summaries)
            {
                item.RefreshData(_manager);
            }
        }

        /// <summary>
        /// The double-click event passes the clicked Task as sender, not the control. Any other
        /// sender is ignored.
        /// </summary>
        private void taskSummaryView_ItemDoubleClick(object sender, EventArgs e)
        {
            if (sender is Task)
            {
                Task T = sender as Task;
                editTaskOperation(T);
            }
        }
        
        #endregion Mode Locking And UI State
        #region Report Methods

        /// <summary>
        /// Public so that it can be called from outside this form. Each report control is asked to
        /// redraw from its own data.
        /// </summary>
        public void RefreshReports()
        {
            foreach (ReportSurfaceControl control in _reportControls)
            {
                control.RefreshReport();
            }
        }

        #endregion Report Methods
        
        #endregion Form Methods And Functions



        private void saveProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            {
                saveProjectManager();
            };
        }

        #region File I/0

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            newProjectFileOperation();
        }

        /// <summary>
        /// Order matters here. Unsaved changes are offered for saving first, and Cancel aborts.
        /// Then the old store's lock is released, a new file source is built and wired, and only
        /// then is a manager created. If NewProject returns null, _source has already been replaced
        /// but _manager stays the old one.
        /// </summary>
        private void newProjectFileOperation()
        {
            //Save Current If Applicable (Cancel keeps the current project)
            if (DialogResult.Cancel == saveWithCheck())
                return;

            //Release Lock
            if (false == (null == _source))
                _source.ProjectStore.Unlock(false);

            //Create New Local File Source
            FileProjectStore Store = new FileProjectStore();
            // An empty FileName marks the project as not yet saved to a file. The folder comes
            // from the DefaultFolderPath setting.
            FileProjectSource fileSource = new FileProjectSource
            {
                FileName = string.Empty,
                FilePath = ProjectManagerSettings.Settings.GetString("DefaultFolderPath", "")
            };

            // The store is attached to the source before the source's ProjectStore is used below
            // to hook the events.
            Store.Source = fileSource;
            
            //Hook Up Events
            fileSource.ProjectStore.ProjectManagerLoading += new ProjectDataEvent(_projectStore_ProjectManagerLoading);
            // The same six handlers are attached wherever this form builds a file source: here, in
            // openLocalProjectFile and in the local branch of openProjectFileOperation.
            fileSource.ProjectStore.ProjectManagerLoaded += new ProjectLoadedEvent(_projectStore_ProjectManagerLoaded);
            fileSource.ProjectStore.ProjectManagerSaved += new ProjectDataEvent(_projectStore_ProjectManagerSaved);
            fileSource.ProjectStore.ProjectManagerSaving += new ProjectDataEvent(_projectStore_ProjectManagerSaving);
            fileSource.ProjectStore.ProjectStoreConnectionLost += new EventHandler(ProjectStore_ProjectStoreConnectionLost);
            fileSource.ProjectStore.ProjectStoreConnectionRestored += new EventHandler(ProjectStore_ProjectStoreConnectionRestored);

            //Setup New Source
            _source = fileSource;
            // The new manager's first project is named with the localized "New Project" text.
            ProjectManager Manager = _source.ProjectStore.NewProject(TSGlobalize.Localizer.Instance.Translate("New Project"));

            if (null != Manager)
            {
                //Relase The Lock For The New Project
                _source.ProjectStore.Unlock(false);

                //Completely Published New Project Manager To Listeners
                _manager = Manager;
                // Posting the new manager's changes lets listeners pick it up before the combo box
                // is rebuilt from its project list.
                _manager.PostProjectManagerChanges();

                refreshProjectList();
            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openProjectFileOperation();
        }

        /// <summary>
        /// Plain file dialog limited to .pmd files and starting in the default folder. On OK the
        /// current store is unlocked and closed, and the chosen file becomes the new source and is
        /// loaded. When reached from its own menu item, no save prompt comes first.
        /// openProjectFileOperation prompts before it delegates here.
        /// </summary>
        private void openToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlgOpen = new OpenFileDialog();

            dlgOpen.RestoreDirectory = true;
            dlgOpen.Filter = "PMNET Data File|*.pmd";
            dlgOpen.DefaultExt = "*.pmd";
            dlgOpen.InitialDirectory = ProjectManagerSettings.Settings.GetString("DefaultFolderPath", "");
            
            if (dlgOpen.ShowDialog() == DialogResult.OK)
            {
                _source.ProjectStore.Unlock(false);
                _source.ProjectStore.CloseProject();

                openLocalProjectFile(dlgOpen.FileName);

                loadProjectManager();
                
                this.Focus();
            }
        }

        /// <summary>
        /// Only prepares the source: it builds the file store, hooks its events, replaces _source
        /// and selects the file. The caller must still call loadProjectManager to read the file.
        /// </summary>
        private void openLocalProjectFile(string fileName)
        {
            //Create New Local File Source
            FileInfo Info = new FileInfo(fileName);

            FileProjectStore Store = new FileProjectStore();
            FileProjectSource fileSource = new FileProjectSource
            {
                FileName = fileName,
                FilePath = Info.DirectoryName
            };

            Store.Source = fileSource;
            
            //Hook Up Events
            fileSource.ProjectStore.ProjectManagerLoading += new ProjectDataEvent(_projectStore_ProjectManagerLoading);
            fileSource.ProjectStore.ProjectManagerLoaded += new ProjectLoadedEvent(_projectStore_ProjectManagerLoaded);
            fileSource.ProjectStore.ProjectManagerSaved += new ProjectDataEvent(_projectStore_ProjectManagerSaved);
            fileSource.ProjectStore.ProjectManagerSaving += new ProjectDataEvent(_projectStore_ProjectManagerSaving);
            fileSource.ProjectStore.ProjectStoreConnectionLost += new EventHandler(ProjectStore_ProjectStoreConnectionLost);
            fileSource.ProjectStore.ProjectStoreConnectionRestored += new EventHandler(ProjectStore_ProjectStoreConnectionRestored);

            PMFileInformation fileInformation = new PMFileInformation
            {
                FileName = fileName
            };

            //Setup New Source
            _source = fileSource;
            _source.SelectProjectFile(fileInformation);
        }

        /// <summary>
        /// The wait cursor covers the whole operation and is reset in the finally block, including
        /// on the early returns. With no configured sources it falls back to the plain file dialog.
        /// Otherwise it lists the files of each enabled and available source in the remote
        /// selector.
        /// </summary>
        private void openProjectFileOperation()
        {
            this.Cursor = Cursors.WaitCursor; //Select Was Taking To Long Sometimes

            try
            {
                // Unsaved changes are offered for saving first, as for New and Reload.
                if (DialogResult.Cancel == saveWithCheck()) return;

                if (_sources.Count > 0)
                {
                    ProjectLib.FormSelectRemoteFile Select = new ProjectLib.FormSelectRemoteFile
                    {
                        Favorites = _connectionSettings.Favorites
                    };

                    try
                    {
                        // DoEvents lets the form repaint while the source queries block the UI
                        // thread.
                        Application.DoEvents();

                        foreach (IProjectSource source in _sources)
                        {
                            if (true == source.Enabled)
                            {
                                if (source.IsAvailable())
                                {
                                    PMSourceInformation SourceInfo = source.GetProjectFiles();
                                    Select.Sources.Add(SourceInfo);
                                }
                            }
                        }
                    }
                    finally { ; }
                    
                    Application.DoEvents();

                    //Attempt To Select A File
                    if (DialogResult.OK == Select.ShowDialog())
                    {
                        // OK with nothing selected returns before the current project is unlocked
                        // or closed, so it stays open.
                        if (null == Select.Selected) return;

                        Application.DoEvents();

                        //Release The Lock On The Old Project
                        try
                        {
                            _source.ProjectStore.Unlock(false);
                            _source.ProjectStore.CloseProject();

                            // A remote pick carries its own source, which becomes _source. A local
                            // pick is wrapped in a new file source, in the same way as
                            // openLocalProjectFile.
                            if (false == Select.LocalOpen)
                            {
                                //This invokes the source to get the file ready and to load it.
                                PMFileInformation Info = Select.Selected as PMFileInformation;
                                _source = Info.Source;

                                _source.SelectProjectFile(Info);
                            }
                            else
                            {
                                FileInfo Info = new FileInfo(Select.Selected.FileName);

                                FileProjectStore Store = new FileProjectStore();
                                FileProjectSource fileSource = new FileProjectSource
                                {
                                    FileName = Select.Selected.FileName,
                                    FilePath = Info.DirectoryName
                                };

                                Store.Source = fileSource;

                                //Hook Up Events
                                fileSource.ProjectStore.ProjectManagerLoading += new ProjectDataEvent(_projectStore_ProjectManagerLoading);
                                fileSource.ProjectStore.ProjectManagerLoaded += new ProjectLoadedEvent(_projectStore_ProjectManagerLoaded);
                                fileSource.ProjectStore.ProjectManagerSaved += new ProjectDataEvent(_projectStore_ProjectManagerSaved);
                                fileSource.ProjectStore.ProjectManagerSaving += new ProjectDataEvent(_projectStore_ProjectManagerSaving);
                                fileSource.ProjectStore.ProjectStoreConnectionLost += new EventHandler(ProjectStore_ProjectStoreConnectionLost);
                                fileSource.ProjectStore.ProjectStoreConnectionRestored += new EventHandler(ProjectStore_ProjectStoreConnectionRestored);

                                //Setup New Source
                                _source = fileSource;
                                _source.SelectProjectFile(Select.Selected);
                            }
                        }
                        finally { ; }

                        // Loads the newly selected file from whichever source either branch
                        // installed.
                        loadProjectManager();
                    }
                }
                else
                {
                    openToolStripMenuItem1_Click(null, new EventArgs());
                }
            }
            finally { this.Cursor = Cursors.Default; }
        }

        private void timerAutoSave_Tick(object sender, EventArgs e)
        {
        }

        private void toolStripComboBoxProjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            setProjectOperation();
        }

        /// <summary>
        /// A Project item makes that project current and shows the project view. Any other item,
        /// meaning the Overview string at index 0, shows the overview. A null selection keeps the
        /// previous view. The handler is detached so that the index changes made here do not
        /// re-enter this method.
        /// </summary>
        private void setProjectOperation()
        {
            if (null == _manager) return;

            toolStripComboBoxProjects.SelectedIndexChanged -= new System.EventHandler(toolStripComboBoxProjects_SelectedIndexChanged);
            try
            {
                if (null != toolStripComboBoxProjects.SelectedItem)
                {
                    if (toolStripComboBoxProjects.SelectedItem is Project)
                    {
                        _manager.CurrentProject = toolStripComboBoxProjects.SelectedItem as Project;
                        _globalOverviewDisplayed = false;
                    }
                    else
                    {
                        _globalOverviewDisplayed = true;
                    }
                }

                setGlobalView(_globalOverviewDisplayed);
            }
            finally 
            {
                // For example, if the combo had been cleared to index -1 while the overview flag
                // was already set, the index is forced back to 0 so the Overview entry shows.
                if ((true == _globalOverviewDisplayed) && (0 != toolStripComboBoxProjects.SelectedIndex))
                {
                    toolStripComboBoxProjects.SelectedIndex = 0;
                }

                toolStripComboBoxProjects.SelectedIndexChanged += new System.EventHandler(toolStripComboBoxProjects_SelectedIndexChanged);
            }
        }

        #endregion File I/0

        #region Project Operations

        private void addProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddProject(_manager, _attachmentPlugins);
        }

        /// <summary>
        /// Returns the project the manager added, or null when the manager is null or the dialog is
        /// cancelled. A null Project on the dialog means a new project is being created.
        /// </summary>
        public static Project AddProject(ProjectManager manager, List<IAttachment> attachmentPlugins)
        {
            Project Added = null;

            if (null == manager)
                return Added;

            FormProject ProjectForm = new FormProject
            {
                ProjectManager = manager,
                Project = null
            };

            if (DialogResult.OK == ProjectForm.ShowDialog())
            {
                Added = manager.AddProject(ProjectForm.Project);
            }

            return Added;
        }

        /// <summary>
        /// Clones the project, appends " - Copy" to its name, so "Alpha" becomes "Alpha - Copy",
        /// and adds it to the manager. It returns the clone itself, not the result of AddProject,
        /// and, unlike CloneMilestone, posts no change.
        /// </summary>
        public static Project CloneProject(ProjectManager manager, Project project)
        {
            //Clone The Current Project
            Project Clone = project.Clone() as Project;

            Clone.ProjectName = Clone.ProjectName + " - Copy";

            //Add The Clone
            manager.AddProject(Clone);

            return Clone;
        }

        /// <summary>
        /// Opens the project dialog in the given mode. After OK, a current project that is now
        /// archived is cleared, which leaves the form with no project selected. The check reads
        /// manager.CurrentProject, not the edited project. A null project only shows a message.
        /// </summary>
        public static void EditProject(ProjectManager manager, List<IAttachment> attachmentPlugins, Project project, EditModeType mode)
        {
            if (null == manager)
                return;


            //Attempt An Edit
            if (null != project)
            {
                FormProject ProjectForm = new FormProject
                {
                    ProjectManager = manager,
                    Project = project,
                    Mode = mode
                };

                if (DialogResult.OK == ProjectForm.ShowDialog())
                {
                    //If the current was just archived, go back to overview mode
                    if (manager.CurrentProject.Archived)
                        manager.CurrentProject = null;
                }
            }
            else
            {
                MessageBox.Show(TSGlobalize.Localizer.Instance.Translate("Create a project first, then you can edit it."));
            }
        }

        /// <summary>
        /// Deletes the project only after an OK confirmation. A null manager or project does
        /// nothing.
        /// </summary>
        public static void DeleteProject(ProjectManager manager, Project project)
        {
            if (null == manager)
                return;
            if (null != project)
            {
                if (DialogResult.OK == MessageBox.Show(TSGlobalize.Localizer.Instance.Translate("Are you sure you want to delete the current Project?"), "Delete Project", MessageBoxButtons.OKCancel))
                {
                    manager.DeleteProject(project);
                }
            }
        }

        private void editProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditProject(_manager, _attachmentPlugins, _manager.CurrentProject, _editMode);
        }

        private void deleteProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteProject(_manager, _manager.CurrentProject);
        }

        #endregion Project Operations

        #region Milestone Specific Methods

        /// <summary>
        /// A null project falls back to the manager's current project. If there is still no
        /// project, only a message is shown and null is returned. The dialog gets the label filter,
        /// the mode and a default due date for the new milestone.
        /// </summary>
        public static Milestone AddMilestone(ProjectManager manager, Project project, ProjectLib.Label filter, EditModeType mode, DateTime defaultDueDate)
        {
            Milestone Added = null;

            if (null == manager)
                return Added;

            if (null == project)
                project = manager.CurrentProject;

            if (null != project)
            {
                FormMilestone MilestoneForm = new FormMilestone
                {
                    Manager = manager,
                    Milestone = null,
                    Filter = filter,
                    Mode = mode,
                    DefaultDueDate = defaultDueDate
                };

                if (DialogResult.OK == MilestoneForm.ShowDialog())
                {
                    Added = project.AddMilestone(MilestoneForm.Milestone);
                }
            }
            else
            {
                MessageBox.Show(TSGlobalize.Localizer.Instance.Translate("Create a project first, then add Milestones to the project."));
            }

            return Added;
        }

        /// <summary>
        /// The clone gets " - Copy" added to its name, is added to the project, and is posted as a
        /// record add, so the change listeners refresh.
        /// </summary>
        public static Milestone CloneMilestone(Project project, Milestone milestone)
        {
            //Clone The Current Milestone And Add It
            Milestone Clone = milestone.Clone() as Milestone;
            Clone.Name = Clone.Name + " - Copy";
            project.AddMilestone(Clone);

            Clone.Post(PostType.Record, EditType.Add);

            return Clone;
        }

        private void toolStripButtonAddMilestone_Click(object sender, EventArgs e)
        {
            addMilestoneOperation();
        }

        /// <summary>
        /// With no current project the user is offered to create one, and the milestone is not
        /// added afterwards. Otherwise the new milestone's default due date is the project's finish
        /// date with the time of day dropped.
        /// </summary>
        private void addMilestoneOperation()
        {
            if (null == _manager.CurrentProject)
            {
                string message = TSGlobalize.Localizer.Instance.Translate("You need to create a Project.  Then you can add Milestones to the Project.  Would you like to create a Project now?");
                if (DialogResult.Yes == MessageBox.Show(message, "Need Project", MessageBoxButtons.YesNo))
                {
                    AddProject(_manager, _attachmentPlugins);
                }
            }
            else
            {
                AddMilestone(_manager, _manager.CurrentProject, _labelMilestoneFilter, _editMode, _manager.CurrentProject.ProjectFinishDate.Date);
            }
        }

        private void listBoxMilestones_DoubleClick(object sender, EventArgs e)
        {
            EditMilestone(_manager, _manager.CurrentMilestone, _editMode);
        }

        /// <summary>
        /// After OK, an archived milestone is cleared from the current selection, but only if it
        /// was the current one.
        /// </summary>
        public static void EditMilestone(ProjectManager manager, Milestone milestone, EditModeType mode)
        {
            if (null == manager)
                return;

            if (null != milestone)
            {
                FormMilestone MilestoneForm = new FormMilestone
                {
                    Manager = manager,
                    Milestone = milestone,
                    Mode = mode
                };

                if (DialogResult.OK == MilestoneForm.ShowDialog())
                {
                    if (milestone.Archived && milestone == manager.CurrentMilestone)
                    {
                        manager.CurrentMilestone = null;
                    }
                }
            }
        }

        /// <summary>
        /// A null project returns at once. After a confirmed delete, the current milestone is
        /// cleared even if a different milestone was deleted.
        /// </summary>
        public static void DeleteMilestone(ProjectManager manager, Project project, Milestone milestone)
        {
            if (null == project)
                return;
            if (null != milestone)
            {
                if (DialogResult.OK == MessageBox.Show(TSGlobalize.Localizer.Instance.Translate("Are you sure you want to delete the current Milestone?"), "Delete Milestone", MessageBoxButtons.OKCancel))
                {
                    project.DeleteMilestone(milestone);
                    manager.CurrentMilestone = null;
                }
            }
        }

        private void deleteMilestoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteMilestone(_manager, _manager.CurrentProject, _manager.CurrentMilestone);
        }

        #endregion Milestone Specific Methods

        #region Task Specific Methods

        private void trashCompletedTasksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            trashCompletedTasksOperation();
        }

        /// <summary>
        /// Works only on the current milestone and silently does nothing without one. The tasks are
        /// first copied into a separate list, so removals from TaskList never happen while TaskList
        /// itself is being enumerated.
        /// </summary>
        private void trashCompletedTasksOperation()
        {
            if (null == _manager)
                return;

            if (DialogResult.OK == MessageBox.Show(TSGlobalize.Localizer.Instance.Translate("Are you sure you want to trash all completed tasks?"), "Trash Completed", MessageBoxButtons.OKCancel))
            {
                if (null != _manager.CurrentMilestone)
                {
                    //Cue Up A List Of Items To Trash
                    LinkedList<Task> completed = new LinkedList<Task>();

                    foreach (KeyValuePair<Guid, Task> kvp in _manager.CurrentMilestone.TaskList)
                    {
                        completed.AddLast(kvp.Value);
                    }

                    foreach (Task t in completed)
                    {
                        // Only completed tasks are removed, by their id.
                        if (true == t.Completed)
                            _manager.CurrentMilestone.TaskList.Remove(t.Id);
                    }
                    // The flag is set even when no task was completed.
                    _manager.Dirty = true;     // the list is changed without a post, so mark the file changed here

                    // No change post is raised for these removals, so the views are refreshed
                    // directly.
                    refreshTaskList();
                    refreshLabelForm();
                    RefreshReports();
                }
            }
        }
        
        #endregion Task Specific Methods
    }
}
