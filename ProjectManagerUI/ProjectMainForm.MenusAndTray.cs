/*
 * Handles the main form's menu, toolbar and link-label commands, plus its tray icon and
 * window-state behaviour. Most handlers either open a dialog set up from the shared _manager,
 * _editMode and _attachmentPlugins, or move between the overview and project pages through
 * toolStripComboBoxProjects and tabControl1. The new-project wizard and the source configuration
 * dialog bring in project sources and wire their store's load, save and connection events to this
 * form's handlers, so those handlers react to the new store. _currentState is written by WndProc
 * and Resize and read by WndProc and the tray double-click, so a minimized or hidden window comes
 * back in its earlier normal or maximized state. A timer polls the store and offers a reload
 * through the tray balloon, and clicking that balloon reloads the project and reports who last
 * saved it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using TSControls;
using ProjectLib;
using ProjectPlugins;
using ProjectSettings;
using ProjectUserControls;
using System.Drawing.Imaging;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using SelroVik;
using TSGlobalize;
using System.IO.Compression;
using ProjectDataLayer;
using ProjectSources;

namespace ProjectManagerUI
{
    public partial class ProjectMainForm : Form, ISubscriber
    {
        private void editUsersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormUsers formEditUser = new FormUsers();
            formEditUser.Manager = _manager;
            formEditUser.Mode = _editMode;
            formEditUser.AttachmentPlugins = _attachmentPlugins;

            // _usersForm refers to the dialog only while ShowDialog blocks, and it is reset to
            // null as soon as the dialog closes.
            _usersForm = formEditUser;

            formEditUser.ShowDialog();

            _usersForm = null;
        }

        private void overviewPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Selecting index 0 of the project combo is how the overview page is reached, which
            // matches what the overview toolbar toggle does.
            toolStripComboBoxProjects.SelectedIndex = 0;
        }

        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only one modeless search window is kept. It is built only when the field is null,
            // and FormClosed clears the field so the next click builds a fresh one. Show plus
            // BringToFront raise a window that is already open.
            if (null == _taskSearchForm)
            {
                _taskSearchForm = new FormTaskSearch();
                _taskSearchForm.Manager = _manager;
                _taskSearchForm.AttachmentPlugins = _attachmentPlugins;
                _taskSearchForm.Mode = _editMode;
                _taskSearchForm.FormClosed += new FormClosedEventHandler(_taskSearchForm_FormClosed);
                _taskSearchForm.TaskGoToClicked += new EventHandler(_taskSearchForm_TaskGoToClicked);
            }
            _taskSearchForm.Show();
            _taskSearchForm.BringToFront();
        }

        void _taskSearchForm_TaskGoToClicked(object sender, EventArgs e)
        {
            // The search form passes the chosen task as sender. The as-cast gives null for
            // anything that is not a Task, and navigateToTaskOperation receives that null
            // unchanged.
            navigateToTaskOperation(sender as Task);
        }

        void _taskSearchForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _taskSearchForm = null;
        }

        private void toolStripButtonOverviewPage_Click(object sender, EventArgs e)
        {
            // Works as a toggle. From the overview it goes back to the tree's current project, or
            // else the manager's first project. With no projects at all it selects index 0, so the
            // view stays on the overview.
            if (_globalOverviewDisplayed)
            {
                // restore the project
                Project p = _projectTree.GetCurrentProject();
                if (null != p)
                    toolStripComboBoxProjects.SelectedItem = p;
                else
                {
                    // get the first project
                    List<Project> projects = _manager.GetProjectList();
                    if (projects.Count > 0)
                        toolStripComboBoxProjects.SelectedItem = projects[0];
                    else
                        toolStripComboBoxProjects.SelectedIndex = 0;
                }
            }
            else
            {
                toolStripComboBoxProjects.SelectedIndex = 0;
            }
        }

        private void milestonePageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Does nothing without a current project. Otherwise the combo is pointed at that
            // project before the milestone tab is selected.
            if (null != _manager.CurrentProject)
            {
                toolStripComboBoxProjects.SelectedItem = _manager.CurrentProject;
                tabControl1.SelectedTab = this.tabPageMilestone;
            }
        }

        private void projectSummaryPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same pattern as the milestone page: the project is picked in the combo first, then
            // the summary tab.
            if (null != _manager.CurrentProject)
            {
                toolStripComboBoxProjects.SelectedItem = _manager.CurrentProject;
                tabControl1.SelectedTab = this.tabPageProjectSummary;
            }
        }

        private void linkLabelAddMilestone_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            addMilestoneOperation();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            addTaskOperation();
        }

        private void newFileWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newProjectFileWizardOperation();
        }

        /// <summary>
        /// Returns true only when the wizard created a brand-new project. Opening an existing file
        /// returns false even after loading it. Cancelling the wizard or the save prompt leaves the
        /// current source and manager untouched.
        /// </summary>
        private bool newProjectFileWizardOperation()
        {
            bool retVal = false;
            FormAddProjectWizard addProjectFormWizard = new FormAddProjectWizard();
            if (DialogResult.OK == addProjectFormWizard.ShowDialog())
            {
                // The save prompt runs before the current store is unlocked and replaced, so
                // unsaved changes get their chance while the old manager is still in place.
                if (DialogResult.Cancel != saveWithCheck())
                {
                    // close the project and reload
                    if (addProjectFormWizard.NewProject)
                    {
                        // New-project branch. It releases the old store's lock, then builds a file
                        // source in the DefaultFolderPath setting with no file name yet, and hooks
                        // its store's loading, loaded, saving and saved events before the new
                        // manager is created.
                        _source.ProjectStore.Unlock(false);
                        FileProjectSource fileSource = new FileProjectSource();
                        fileSource.FileName = "";
                        fileSource.FilePath = ProjectManagerSettings.Settings.GetString("DefaultFolderPath", "");
                        fileSource.ProjectStore.ProjectManagerLoading += new ProjectDataEvent(_projectStore_ProjectManagerLoading);
                        fileSource.ProjectStore.ProjectManagerLoaded += new ProjectLoadedEvent(_projectStore_ProjectManagerLoaded);
                        fileSource.ProjectStore.ProjectManagerSaved += new ProjectDataEvent(_projectStore_ProjectManagerSaved);
                        fileSource.ProjectStore.ProjectManagerSaving += new ProjectDataEvent(_projectStore_ProjectManagerSaving);
                        _source = fileSource;
                        // If NewProject returns null, the setup block is skipped, yet the details
                        // are still refreshed and the method still returns true.
                        _manager = fileSource.ProjectStore.NewProject("New Project");
                        if (null != _manager)
                        {
                            // Change notifications are held back while the mission, the first
                            // milestone and the first task are filled in. The finally block
                            // resumes them even if a step throws, and PostProjectManagerChanges
                            // then publishes the whole setup once.
                            _manager.SuspendPostNotification();
                            try
                            {
                                Project p = _manager.Projects.Values[0];
                                p.ProjectMission = addProjectFormWizard.MissionStatement;
                                // A task is only created inside a new milestone, so a task name
                                // entered without a milestone name is dropped. The task is
                                // assigned to the manager's DefaultUser.
                                if (addProjectFormWizard.MilestoneName.Length > 0)
                                {
                                    Milestone m = p.AddMilestone(addProjectFormWizard.MilestoneName, addProjectFormWizard.MilestoneDueDate);
                                    if (addProjectFormWizard.TaskName.Length > 0)
                                    {
                                        Task t = m.AddTask(addProjectFormWizard.TaskName, _manager.DefaultUser);
                                        t.Notes = addProjectFormWizard.TaskNotes;
                                        t.Due = addProjectFormWizard.TaskDueDate;

                                    }
                                }
                            }
                            finally
                            {
                                _manager.ResumePostNotification();
                            }
                            _manager.PostProjectManagerChanges();
                        }
                        refreshProjectDetails();
                        retVal = true;
                    }
                    else
                    {
                        // Open-existing branch. The wait cursor covers unlocking and closing the
                        // current store and selecting the new file. The cursor is restored in
                        // finally, and loadProjectManager then loads from whichever source was
                        // chosen.
                        this.Cursor = Cursors.WaitCursor;
                        try
                        {
                            _source.ProjectStore.Unlock(false);
                            _source.ProjectStore.CloseProject();
                            // open the new file
                            PMFileInformation fileInfo = addProjectFormWizard.Info;
                            // A source supplied with the wizard's file information is used as it
                            // is. Otherwise a file source is built whose FilePath is the directory
                            // part of the chosen file name.
                            if (null != fileInfo.Source)
                            {
                                _source = fileInfo.Source; ;
                                _source.SelectProjectFile(fileInfo);

                            }
                            else
                            {
                                FileInfo info = new FileInfo(fileInfo.FileName);

                                FileProjectStore fileStore = new FileProjectStore();
                                FileProjectSource fileSource = new FileProjectSource();
                                fileSource.FileName = fileInfo.FileName;
                                fileSource.FilePath = info.DirectoryName;
                                fileStore.Source = fileSource;
                                fileSource.ProjectStore.ProjectManagerLoading += new ProjectDataEvent(_projectStore_ProjectManagerLoading);
                                fileSource.ProjectStore.ProjectManagerLoaded += new ProjectLoadedEvent(_projectStore_ProjectManagerLoaded);
                                fileSource.ProjectStore.ProjectManagerSaved += new ProjectDataEvent(_projectStore_ProjectManagerSaved);
                                fileSource.ProjectStore.ProjectManagerSaving += new ProjectDataEvent(_projectStore_ProjectManagerSaving);
                                // In this branch the connection-lost and connection-restored
                                // handlers are attached as well as the load and save handlers.
                                fileSource.ProjectStore.ProjectStoreConnectionLost += new EventHandler(ProjectStore_ProjectStoreConnectionLost);
                                fileSource.ProjectStore.ProjectStoreConnectionRestored += new EventHandler(ProjectStore_ProjectStoreConnectionRestored);
                                _source = fileSource;
                                _source.SelectProjectFile(fileInfo);
                            }
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                        }
                        loadProjectManager();
                    }
                }
            }
            return retVal;
        }

        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // show the monitor form
            FormMonitor.Instance.Show();
        }

        private void buttonAddMilestoneLink_Click(object sender, EventArgs e)
        {
            addMilestoneOperation();
        }

        private void buttonAddTaskLink_Click(object sender, EventArgs e)
        {
            addTaskOperation();
        }

        private void copyToClipboardToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // copy the notes to the clipboard
            ProjectHelper helper = new ProjectHelper(_manager);
            // A helper wrapped around the current manager copies the manager's current note.
            helper.CopyNoteToClipboard(_manager.CurrentNote);
        }

        protected override void WndProc(ref Message m)
        {
            // For WM_SYSCOMMAND the low four bits of WParam are masked off before comparing, so a
            // command value with extra low bits still matches SC_MINIMIZE and the other codes.
            if (m.Msg == WM_SYSCOMMAND)
            {
                if (((int)m.WParam & 0xFFF0) == SC_MINIMIZE)
                {
                    // This runs before base.WndProc performs the minimize, so WindowState still
                    // holds the Normal or Maximized state that a later restore should return to.
                    _currentState = WindowState;
                }
                else if (((int)m.WParam & 0xFFF0) == SC_MAXIMIZE)
                {
                }
                else if (((int)m.WParam & 0xFFF0) == SC_RESTORE)
                {
                }
            }
            // listen for activation messages
            else if (m.Msg == RF_TESTMESSAGE)
            {
                // The saved state is applied before Show, so the window reappears as it was before
                // it was minimized or hidden, then it is activated and raised.
                WindowState = _currentState;
                Show();
                Activate();
                this.BringToFront();
            }
            // Always reached, so every message, including the handled system commands, still gets
            // default processing.
            base.WndProc(ref m);
        }

        private void ProjectMainForm_Resize(object sender, EventArgs e)
        {
            // Only hides when the user has turned on HideWhenMinimized. Otherwise a normal or
            // maximized state is recorded; Minimized is not, so a restore returns to the state
            // the window had before.
            if (FormWindowState.Minimized == WindowState && ProjectManagerSettings.Settings.GetBoolean("HideWhenMinimized", false))
                Hide();
            else if (FormWindowState.Minimized != WindowState)
                _currentState = WindowState;
        }

        private void notifyIconMain_DoubleClick(object sender, EventArgs e)
        {
            // Show comes before setting WindowState, because a hidden window has to be visible
            // again before its state can be restored. Show brings it back minimized, so Resize
            // rests meanwhile: it would hide the window again, its strips then blank and dead.
            Resize -= ProjectMainForm_Resize;
            Show();
            WindowState = _currentState;
            // The handler is attached again only after WindowState has left Minimized, so later
            // minimizes are handled as usual.
            Resize += ProjectMainForm_Resize;
            Activate();
            this.BringToFront();
        }

        private void minimizeHidesToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is written straight from the item's Checked value.
            // ProjectMainForm_Resize reads it on every minimize, so the change applies from the
            // next minimize on.
            ProjectManagerSettings.Settings.SetBoolean("HideWhenMinimized", minimizeHidesToolStripMenuItem.Checked);
            // if we are minimized, call show to explicitly update the application
            if (ProjectManagerSettings.Settings.GetBoolean("HideWhenMinimized", false) && WindowState == FormWindowState.Minimized)
                Show();
            else
                Show();

        }

        private void notifyIconMain_BalloonTipClosed(object sender, EventArgs e)
        {
            if (_balloonAction == NotifyBalloonAction.ReloadFileMessage)
            {
            }
        }

        /// <summary>
        /// When another client has saved the project file, the tray balloon offers a reload; a
        /// click on it reloads (notifyIconMain_BalloonTipClicked).
        /// </summary>
        private void _updateCheckTimer_Tick(object sender, EventArgs e)
        {
            // A check happens only while both a source and a manager exist, and the store's
            // Updated result decides whether the balloon appears. _balloonAction records the
            // balloon's meaning for the click handler, and the balloon requests a 10000 ms
            // display.
            if ((null != _source) && (null != _manager) && _source.ProjectStore.Updated())
            {
                _balloonAction = NotifyBalloonAction.ReloadFileMessage;
                notifyIconMain.BalloonTipTitle = Localizer.Instance.Translate("Project File Changed");
                notifyIconMain.BalloonTipText = Source.SelectedProjectFile + Environment.NewLine +
                    Localizer.Instance.Translate("Another user saved the project file. Click here to reload it.");
                notifyIconMain.ShowBalloonTip(10000);
            }
        }

        private void notifyIconMain_BalloonTipClicked(object sender, EventArgs e)
        {
            // Only a reload balloon triggers a reload. Afterwards a second balloon shows the file,
            // the last updater and LastSerialized, and _balloonAction becomes Other, so clicking
            // that informational balloon does nothing.
            if (_balloonAction == NotifyBalloonAction.ReloadFileMessage)
            {
                Activate();
                // reload the project
                loadProjectManager();

                notifyIconMain.BalloonTipTitle = Localizer.Instance.Translate("Project File Loaded");
                StringBuilder info = new StringBuilder();
                info.AppendLine(Source.SelectedProjectFile);
                info.AppendLine();
                info.AppendLine(Localizer.Instance.Translate("Last Updated by ") + _manager.LastUpdatedBy.ToString());
                info.AppendLine(Localizer.Instance.Translate("Updated On ") + _manager.LastSerialized.ToString());
                notifyIconMain.BalloonTipText = info.ToString();
                notifyIconMain.ShowBalloonTip(3000);
                _balloonAction = NotifyBalloonAction.Other;
            }
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reloads unless the user cancels the save prompt. A save or a decline both lead to
            // the reload.
            if (DialogResult.Cancel != saveWithCheck())
                loadProjectManager();
        }

        private void duplicateMilestoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Needs both a current project and a current milestone. The clone returned by
            // CloneMilestone becomes the current milestone.
            if ((null != _manager.CurrentProject) && (null != _manager.CurrentMilestone))
            {
                _manager.CurrentMilestone = CloneMilestone(_manager.CurrentProject, _manager.CurrentMilestone);
            }
        }

        private void changePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPassword form = new FormPassword();
            form.User = _manager.LoggedInUser;
            if (DialogResult.OK == form.ShowDialog())
            {
            }
        }

        private void editProjectDataPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormProjectData form = new FormProjectData();
            form.Manager = _manager;
            ProjectLib.EditModeType mode = _editMode;
            // Mode starts from _editMode and is raised to Edit when the logged-in role has any
            // permission other than None on edit_projects. It is never lowered here.
            if (PermissionType.None != _manager.LoggedInUser.Role.GetPermission("edit_projects"))
                mode = EditModeType.Edit;
            form.Mode = mode;
            form.ShowDialog();
        }

        private void toolStripButtonAttachments_Click(object sender, EventArgs e)
        {
            if (null != _manager.CurrentProject)
            {
                EditModeType editMode = _editMode;
                // The same permission rule sets the attachments dialog's mode for the current
                // project's attachments.
                if (PermissionType.None != _manager.LoggedInUser.Role.GetPermission("edit_projects"))
                    editMode = EditModeType.Edit;
                FormAttachments form = new FormAttachments();
                form.Mode = editMode;
                form.Attachable = _manager.CurrentProject;
                form.ShowDialog();
            }
        }

        private void configureSourcesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProjectSources.FormProjectSourceConfigure form = new FormProjectSourceConfigure();
            form.Sources = _sources;
            if (DialogResult.OK == form.ShowDialog())
            {
                // Handlers are attached only to the sources in NewSources, and only after OK.
                // Cancel wires nothing.
                foreach (IProjectSource source in form.NewSources)
                {
                    source.ProjectStore.ProjectManagerLoading += new ProjectDataEvent(_projectStore_ProjectManagerLoading);
                    source.ProjectStore.ProjectManagerLoaded += new ProjectLoadedEvent(_projectStore_ProjectManagerLoaded);
                    source.ProjectStore.ProjectManagerSaved += new ProjectDataEvent(_projectStore_ProjectManagerSaved);
                    source.ProjectStore.ProjectManagerSaving += new ProjectDataEvent(_projectStore_ProjectManagerSaving);
                    source.ProjectStore.ProjectStoreConnectionLost += new EventHandler(ProjectStore_ProjectStoreConnectionLost);
                    source.ProjectStore.ProjectStoreConnectionRestored += new EventHandler(ProjectStore_ProjectStoreConnectionRestored);
                }
            }
        }

        private void pageSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PageSetupDialog setupDialog = new PageSetupDialog();
            // The dialog edits the shared Document from ProjectManagerSettings, so its page
            // settings stay on that object for later printing.
            setupDialog.Document = ProjectManagerSettings.Document;
            setupDialog.ShowDialog();
        }

        private void newProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddProject(_manager, AttachmentPlugins);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's container is disposed only on an explicit dispose, while base.Dispose
            // runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
