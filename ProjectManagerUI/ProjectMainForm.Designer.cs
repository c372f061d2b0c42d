namespace ProjectManagerUI
{
    partial class ProjectMainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.statusStripMainForm = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelFile = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelLastSerialized = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelChanges = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStripMainForm = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectFileWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.editProjectDataPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.pageSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.addProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trashCompletedTasksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.overviewPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectSummaryPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.milestonePageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.monitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.globalClockOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator39 = new System.Windows.Forms.ToolStripSeparator();
            this.lockedModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.seeLockInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.editUsersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changePasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator43 = new System.Windows.Forms.ToolStripSeparator();
            this.configureSourcesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onLineHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator41 = new System.Windows.Forms.ToolStripSeparator();
            this.visitBranoTecToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportAndForumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMainForm = new System.Windows.Forms.ToolStrip();
            this.toolStripComboBoxProjects = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonOverviewPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonAddProject = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonEditProject = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator35 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonLabelProject = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonProjectClockInOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator38 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonAttachments = new System.Windows.Forms.ToolStripButton();
            this.panelLayout = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageProjectSummary = new System.Windows.Forms.TabPage();
            this.visualPanel = new System.Windows.Forms.Panel();
            this.taskSummaryView = new ProjectManagerUI.UserControlTaskSummary();
            this.tabControlSummaries = new System.Windows.Forms.TabControl();
            this.tabPageMilestone = new System.Windows.Forms.TabPage();
            this.splitContainerMilestone = new System.Windows.Forms.SplitContainer();
            this.groupBoxMilestones = new System.Windows.Forms.GroupBox();
            this.panelMilestoneView = new System.Windows.Forms.Panel();
            this.groupBoxTasks = new System.Windows.Forms.GroupBox();
            this.panelTaskListing = new System.Windows.Forms.Panel();
            this.tabPageMain = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.notifyIconMain = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStripTray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openProjectManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.minimizeHidesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator36 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator42 = new System.Windows.Forms.ToolStripSeparator();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.backgroundWorkerVersionCheck = new System.ComponentModel.BackgroundWorker();
            this.timerTrialMessage = new System.Windows.Forms.Timer(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolTipAdds = new System.Windows.Forms.ToolTip(this.components);
            this.statusStripMainForm.SuspendLayout();
            this.menuStripMainForm.SuspendLayout();
            this.toolStripMainForm.SuspendLayout();
            this.panelLayout.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageProjectSummary.SuspendLayout();
            this.visualPanel.SuspendLayout();
            this.tabPageMilestone.SuspendLayout();
            this.splitContainerMilestone.Panel1.SuspendLayout();
            this.splitContainerMilestone.Panel2.SuspendLayout();
            this.splitContainerMilestone.SuspendLayout();
            this.groupBoxMilestones.SuspendLayout();
            this.groupBoxTasks.SuspendLayout();
            this.contextMenuStripTray.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStripMainForm
            // 
            this.statusStripMainForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelFile,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabelUser,
            this.toolStripStatusLabelVersion,
            this.toolStripStatusLabelLastSerialized,
            this.toolStripStatusLabelChanges});
            this.statusStripMainForm.Location = new System.Drawing.Point(0, 678);
            this.statusStripMainForm.Name = "statusStripMainForm";
            this.statusStripMainForm.Size = new System.Drawing.Size(1016, 22);
            this.statusStripMainForm.TabIndex = 3;
            // 
            // toolStripStatusLabelFile
            // 
            this.toolStripStatusLabelFile.DoubleClickEnabled = true;
            this.toolStripStatusLabelFile.Name = "toolStripStatusLabelFile";
            this.toolStripStatusLabelFile.Spring = true;
            this.toolStripStatusLabelFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabelFile.DoubleClick += new System.EventHandler(this.toolStripStatusLabelFile_DoubleClick);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // toolStripStatusLabelUser
            // 
            this.toolStripStatusLabelUser.Name = "toolStripStatusLabelUser";
            // 
            // toolStripStatusLabelVersion
            // 
            this.toolStripStatusLabelVersion.Name = "toolStripStatusLabelVersion";
            // 
            // toolStripStatusLabelLastSerialized
            // 
            this.toolStripStatusLabelLastSerialized.Name = "toolStripStatusLabelLastSerialized";
            // 
            // toolStripStatusLabelChanges
            // 
            this.toolStripStatusLabelChanges.Name = "toolStripStatusLabelChanges";
            // 
            // menuStripMainForm
            // 
            this.menuStripMainForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.viewToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.reportsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStripMainForm.Location = new System.Drawing.Point(0, 0);
            this.menuStripMainForm.Name = "menuStripMainForm";
            this.menuStripMainForm.Size = new System.Drawing.Size(1016, 24);
            this.menuStripMainForm.TabIndex = 0;
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem1,
            this.openToolStripMenuItem,
            this.saveProjectToolStripMenuItem,
            this.refreshToolStripMenuItem,
            this.toolStripSeparator4,
            this.editProjectDataPropertiesToolStripMenuItem,
            this.toolStripSeparator15,
            this.importToolStripMenuItem,
            this.toolStripMenuItemExport,
            this.toolStripSeparator11,
            this.pageSetupToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "&File";
            // 
            // newToolStripMenuItem1
            // 
            this.newToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.projectFileWizardToolStripMenuItem});
            this.newToolStripMenuItem1.Name = "newToolStripMenuItem1";
            this.newToolStripMenuItem1.Text = "&New";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.fileToolStripMenuItem.Text = "Project File";
            this.fileToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // projectFileWizardToolStripMenuItem
            // 
            this.projectFileWizardToolStripMenuItem.Name = "projectFileWizardToolStripMenuItem";
            this.projectFileWizardToolStripMenuItem.Text = "Project File Wizard...";
            this.projectFileWizardToolStripMenuItem.Click += new System.EventHandler(this.newFileWizardToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveProjectToolStripMenuItem
            // 
            this.saveProjectToolStripMenuItem.Name = "saveProjectToolStripMenuItem";
            this.saveProjectToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveProjectToolStripMenuItem.Text = "&Save";
            this.saveProjectToolStripMenuItem.Click += new System.EventHandler(this.saveProjectToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.refreshToolStripMenuItem.Text = "&Reload";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // editProjectDataPropertiesToolStripMenuItem
            // 
            this.editProjectDataPropertiesToolStripMenuItem.Name = "editProjectDataPropertiesToolStripMenuItem";
            this.editProjectDataPropertiesToolStripMenuItem.Text = "Project File Properties...";
            this.editProjectDataPropertiesToolStripMenuItem.Click += new System.EventHandler(this.editProjectDataPropertiesToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Text = "Import";
            // 
            // toolStripMenuItemExport
            // 
            this.toolStripMenuItemExport.Name = "toolStripMenuItemExport";
            this.toolStripMenuItemExport.Text = "Export";
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            // 
            // pageSetupToolStripMenuItem
            // 
            this.pageSetupToolStripMenuItem.Name = "pageSetupToolStripMenuItem";
            this.pageSetupToolStripMenuItem.Text = "Page Setup...";
            this.pageSetupToolStripMenuItem.Click += new System.EventHandler(this.pageSetupToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addProjectToolStripMenuItem,
            this.copyToClipboardToolStripMenuItem,
            this.trashCompletedTasksToolStripMenuItem});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Text = "&Project";
            // 
            // addProjectToolStripMenuItem
            // 
            this.addProjectToolStripMenuItem.Image = global::ProjectManagerUI.Properties.Resources.add1;
            this.addProjectToolStripMenuItem.Name = "addProjectToolStripMenuItem";
            this.addProjectToolStripMenuItem.Text = "Add Project...";
            this.addProjectToolStripMenuItem.Click += new System.EventHandler(this.addProjectToolStripMenuItem_Click);
            // 
            // copyToClipboardToolStripMenuItem
            // 
            this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            this.copyToClipboardToolStripMenuItem.Text = "Copy Milestone to Clipboard";
            this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem_Click);
            // 
            // trashCompletedTasksToolStripMenuItem
            // 
            this.trashCompletedTasksToolStripMenuItem.Name = "trashCompletedTasksToolStripMenuItem";
            this.trashCompletedTasksToolStripMenuItem.Text = "Trash Completed Tasks";
            this.trashCompletedTasksToolStripMenuItem.Click += new System.EventHandler(this.trashCompletedTasksToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.overviewPageToolStripMenuItem,
            this.projectSummaryPageToolStripMenuItem,
            this.milestonePageToolStripMenuItem,
            this.toolStripSeparator3,
            this.findToolStripMenuItem,
            this.labelManagerToolStripMenuItem,
            this.toolStripSeparator10,
            this.monitorToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // overviewPageToolStripMenuItem
            // 
            this.overviewPageToolStripMenuItem.Image = global::ProjectManagerUI.Properties.Resources.globeOverview;
            this.overviewPageToolStripMenuItem.Name = "overviewPageToolStripMenuItem";
            this.overviewPageToolStripMenuItem.Text = "Overview";
            this.overviewPageToolStripMenuItem.Click += new System.EventHandler(this.overviewPageToolStripMenuItem_Click);
            // 
            // projectSummaryPageToolStripMenuItem
            // 
            this.projectSummaryPageToolStripMenuItem.Name = "projectSummaryPageToolStripMenuItem";
            this.projectSummaryPageToolStripMenuItem.Text = "Project Summary Page";
            this.projectSummaryPageToolStripMenuItem.Click += new System.EventHandler(this.projectSummaryPageToolStripMenuItem_Click);
            // 
            // milestonePageToolStripMenuItem
            // 
            this.milestonePageToolStripMenuItem.Name = "milestonePageToolStripMenuItem";
            this.milestonePageToolStripMenuItem.Text = "Milestone Page";
            this.milestonePageToolStripMenuItem.Click += new System.EventHandler(this.milestonePageToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.Image = global::ProjectManagerUI.Properties.Resources.find;
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.findToolStripMenuItem.Text = "Find...";
            this.findToolStripMenuItem.Click += new System.EventHandler(this.findToolStripMenuItem_Click);
            // 
            // labelManagerToolStripMenuItem
            // 
            this.labelManagerToolStripMenuItem.Name = "labelManagerToolStripMenuItem";
            this.labelManagerToolStripMenuItem.Text = "Label Manager";
            this.labelManagerToolStripMenuItem.Click += new System.EventHandler(this.labelManagerToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            // 
            // monitorToolStripMenuItem
            // 
            this.monitorToolStripMenuItem.Name = "monitorToolStripMenuItem";
            this.monitorToolStripMenuItem.Text = "Monitor";
            this.monitorToolStripMenuItem.Click += new System.EventHandler(this.monitorToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.globalClockOutToolStripMenuItem,
            this.toolStripSeparator39,
            this.lockedModeToolStripMenuItem,
            this.seeLockInformationToolStripMenuItem,
            this.toolStripSeparator23,
            this.editUsersToolStripMenuItem,
            this.changePasswordToolStripMenuItem,
            this.toolStripSeparator43,
            this.configureSourcesToolStripMenuItem,
            this.settingsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // globalClockOutToolStripMenuItem
            // 
            this.globalClockOutToolStripMenuItem.Name = "globalClockOutToolStripMenuItem";
            this.globalClockOutToolStripMenuItem.Text = "Global Clock Out";
            this.globalClockOutToolStripMenuItem.Click += new System.EventHandler(this.globalClockOutToolStripMenuItem_Click);
            // 
            // toolStripSeparator39
            // 
            this.toolStripSeparator39.Name = "toolStripSeparator39";
            // 
            // lockedModeToolStripMenuItem
            // 
            this.lockedModeToolStripMenuItem.Name = "lockedModeToolStripMenuItem";
            this.lockedModeToolStripMenuItem.Text = "Locked Mode";
            this.lockedModeToolStripMenuItem.Click += new System.EventHandler(this.lockedModeToolStripMenuItem_Click);
            // 
            // seeLockInformationToolStripMenuItem
            // 
            this.seeLockInformationToolStripMenuItem.Name = "seeLockInformationToolStripMenuItem";
            this.seeLockInformationToolStripMenuItem.Text = "See Lock Information";
            this.seeLockInformationToolStripMenuItem.Click += new System.EventHandler(this.toolStripStatusLabelFile_DoubleClick);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            // 
            // editUsersToolStripMenuItem
            // 
            this.editUsersToolStripMenuItem.Name = "editUsersToolStripMenuItem";
            this.editUsersToolStripMenuItem.Text = "Edit Users...";
            this.editUsersToolStripMenuItem.Click += new System.EventHandler(this.editUsersToolStripMenuItem_Click);
            // 
            // changePasswordToolStripMenuItem
            // 
            this.changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
            this.changePasswordToolStripMenuItem.Text = "Change Password...";
            this.changePasswordToolStripMenuItem.Click += new System.EventHandler(this.changePasswordToolStripMenuItem_Click);
            // 
            // toolStripSeparator43
            // 
            this.toolStripSeparator43.Name = "toolStripSeparator43";
            // 
            // configureSourcesToolStripMenuItem
            // 
            this.configureSourcesToolStripMenuItem.Name = "configureSourcesToolStripMenuItem";
            this.configureSourcesToolStripMenuItem.Text = "Configure Sources...";
            this.configureSourcesToolStripMenuItem.Click += new System.EventHandler(this.configureSourcesToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Text = "Settings...";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Text = "&Reports";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onLineHelpToolStripMenuItem,
            this.toolStripSeparator41,
            this.visitBranoTecToolStripMenuItem,
            this.supportAndForumToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem,
            this.toolStripSeparator22,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // onLineHelpToolStripMenuItem
            // 
            this.onLineHelpToolStripMenuItem.Name = "onLineHelpToolStripMenuItem";
            this.onLineHelpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.onLineHelpToolStripMenuItem.Text = "Online Help";
            this.onLineHelpToolStripMenuItem.Click += new System.EventHandler(this.onLineHelpToolStripMenuItem_Click);
            // 
            // toolStripSeparator41
            // 
            this.toolStripSeparator41.Name = "toolStripSeparator41";
            // 
            // visitBranoTecToolStripMenuItem
            // 
            this.visitBranoTecToolStripMenuItem.Name = "visitBranoTecToolStripMenuItem";
            this.visitBranoTecToolStripMenuItem.Text = "Visit Home Page";
            this.visitBranoTecToolStripMenuItem.Click += new System.EventHandler(this.visitBranoTecToolStripMenuItem_Click);
            // 
            // supportAndForumToolStripMenuItem
            // 
            this.supportAndForumToolStripMenuItem.Name = "supportAndForumToolStripMenuItem";
            this.supportAndForumToolStripMenuItem.Text = "Support and Forum";
            this.supportAndForumToolStripMenuItem.Click += new System.EventHandler(this.supportAndForumToolStripMenuItem_Click);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Text = "Check for Updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripMainForm
            // 
            this.toolStripMainForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBoxProjects,
            this.toolStripButtonOverviewPage,
            this.toolStripSeparator9,
            this.buttonAddProject,
            this.toolStripSeparator31,
            this.buttonEditProject,
            this.toolStripSeparator35,
            this.toolStripButtonLabelProject,
            this.toolStripSeparator28,
            this.toolStripButtonProjectClockInOut,
            this.toolStripSeparator38,
            this.toolStripButtonAttachments});
            this.toolStripMainForm.Location = new System.Drawing.Point(0, 24);
            this.toolStripMainForm.Name = "toolStripMainForm";
            this.toolStripMainForm.Size = new System.Drawing.Size(1016, 25);
            this.toolStripMainForm.TabIndex = 1;
            // 
            // toolStripComboBoxProjects
            // 
            this.toolStripComboBoxProjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxProjects.Name = "toolStripComboBoxProjects";
            this.toolStripComboBoxProjects.Size = new System.Drawing.Size(220, 25);
            this.toolStripComboBoxProjects.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxProjects_SelectedIndexChanged);
            // 
            // toolStripButtonOverviewPage
            // 
            this.toolStripButtonOverviewPage.Image = global::ProjectManagerUI.Properties.Resources.globeOverview;
            this.toolStripButtonOverviewPage.Name = "toolStripButtonOverviewPage";
            this.toolStripButtonOverviewPage.Text = "Overview";
            this.toolStripButtonOverviewPage.Click += new System.EventHandler(this.toolStripButtonOverviewPage_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // buttonAddProject
            // 
            this.buttonAddProject.Image = global::ProjectManagerUI.Properties.Resources.add1;
            this.buttonAddProject.Name = "buttonAddProject";
            this.buttonAddProject.Text = "Add Project";
            this.buttonAddProject.Click += new System.EventHandler(this.addProjectToolStripMenuItem_Click);
            // 
            // toolStripSeparator31
            // 
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            // 
            // buttonEditProject
            // 
            this.buttonEditProject.Image = global::ProjectManagerUI.Properties.Resources.edit;
            this.buttonEditProject.Name = "buttonEditProject";
            this.buttonEditProject.Text = "Edit Project";
            this.buttonEditProject.Click += new System.EventHandler(this.editProjectToolStripMenuItem_Click);
            // 
            // toolStripSeparator35
            // 
            this.toolStripSeparator35.Name = "toolStripSeparator35";
            // 
            // toolStripButtonLabelProject
            // 
            this.toolStripButtonLabelProject.Name = "toolStripButtonLabelProject";
            this.toolStripButtonLabelProject.Text = "Label Project";
            this.toolStripButtonLabelProject.Click += new System.EventHandler(this.labelItToolStripMenuItemLabelProject_Click);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            // 
            // toolStripButtonProjectClockInOut
            // 
            this.toolStripButtonProjectClockInOut.Image = global::ProjectManagerUI.Properties.Resources.clockIn;
            this.toolStripButtonProjectClockInOut.Name = "toolStripButtonProjectClockInOut";
            this.toolStripButtonProjectClockInOut.Text = "Clock In";
            this.toolStripButtonProjectClockInOut.Click += new System.EventHandler(this.toolStripButtonProjectClockInOut_Click);
            // 
            // toolStripSeparator38
            // 
            this.toolStripSeparator38.Name = "toolStripSeparator38";
            // 
            // toolStripButtonAttachments
            // 
            this.toolStripButtonAttachments.Image = global::ProjectManagerUI.Properties.Resources.attachment;
            this.toolStripButtonAttachments.Name = "toolStripButtonAttachments";
            this.toolStripButtonAttachments.Text = "Attachments";
            this.toolStripButtonAttachments.Click += new System.EventHandler(this.toolStripButtonAttachments_Click);
            // 
            // panelLayout
            // 
            this.panelLayout.Controls.Add(this.tabControl1);
            this.panelLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLayout.Location = new System.Drawing.Point(0, 49);
            this.panelLayout.Name = "panelLayout";
            this.panelLayout.Size = new System.Drawing.Size(1016, 629);
            this.panelLayout.TabIndex = 2;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageProjectSummary);
            this.tabControl1.Controls.Add(this.tabPageMilestone);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1016, 629);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageProjectSummary
            // 
            this.tabPageProjectSummary.Controls.Add(this.visualPanel);
            this.tabPageProjectSummary.Controls.Add(this.taskSummaryView);
            this.tabPageProjectSummary.Location = new System.Drawing.Point(4, 22);
            this.tabPageProjectSummary.Name = "tabPageProjectSummary";
            this.tabPageProjectSummary.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProjectSummary.Size = new System.Drawing.Size(1008, 603);
            this.tabPageProjectSummary.TabIndex = 0;
            this.tabPageProjectSummary.Text = "Project Summary";
            this.tabPageProjectSummary.UseVisualStyleBackColor = true;
            // 
            // visualPanel
            // 
            this.visualPanel.Controls.Add(this.tabControlSummaries);
            this.visualPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.visualPanel.Location = new System.Drawing.Point(3, 3);
            this.visualPanel.Name = "visualPanel";
            this.visualPanel.Size = new System.Drawing.Size(1002, 597);
            this.visualPanel.TabIndex = 0;
            // 
            // taskSummaryView
            // 
            this.taskSummaryView.ColumnTitleTaskData = "Data";
            this.taskSummaryView.Comparer = null;
            this.taskSummaryView.DataProperty = "";
            this.taskSummaryView.Dock = System.Windows.Forms.DockStyle.Right;
            this.taskSummaryView.Limit = 0;
            this.taskSummaryView.Location = new System.Drawing.Point(651, 3);
            this.taskSummaryView.Manager = null;
            this.taskSummaryView.Name = "taskSummaryView";
            this.taskSummaryView.Parameter = null;
            this.taskSummaryView.ShowFloatOption = true;
            this.taskSummaryView.Size = new System.Drawing.Size(354, 597);
            this.taskSummaryView.TabIndex = 1;
            this.taskSummaryView.Title = "Tasks";
            this.taskSummaryView.ItemDoubleClick += new System.EventHandler(this.taskSummaryView_ItemDoubleClick);
            // 
            // tabControlSummaries
            // 
            this.tabControlSummaries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlSummaries.Location = new System.Drawing.Point(0, 0);
            this.tabControlSummaries.Name = "tabControlSummaries";
            this.tabControlSummaries.SelectedIndex = 0;
            this.tabControlSummaries.Size = new System.Drawing.Size(1002, 597);
            this.tabControlSummaries.TabIndex = 0;
            // 
            // tabPageMilestone
            // 
            this.tabPageMilestone.Controls.Add(this.splitContainerMilestone);
            this.tabPageMilestone.Location = new System.Drawing.Point(4, 22);
            this.tabPageMilestone.Name = "tabPageMilestone";
            this.tabPageMilestone.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMilestone.Size = new System.Drawing.Size(1008, 603);
            this.tabPageMilestone.TabIndex = 1;
            this.tabPageMilestone.Text = "Milestones";
            this.tabPageMilestone.UseVisualStyleBackColor = true;
            // 
            // splitContainerMilestone
            // 
            this.splitContainerMilestone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMilestone.Location = new System.Drawing.Point(3, 3);
            this.splitContainerMilestone.Name = "splitContainerMilestone";
            // 
            // splitContainerMilestone.Panel1
            // 
            this.splitContainerMilestone.Panel1.Controls.Add(this.groupBoxMilestones);
            // 
            // splitContainerMilestone.Panel2
            // 
            this.splitContainerMilestone.Panel2.Controls.Add(this.groupBoxTasks);
            this.splitContainerMilestone.Size = new System.Drawing.Size(1002, 597);
            this.splitContainerMilestone.SplitterDistance = 300;
            this.splitContainerMilestone.TabIndex = 0;
            // 
            // groupBoxMilestones
            // 
            this.groupBoxMilestones.Controls.Add(this.panelMilestoneView);
            this.groupBoxMilestones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxMilestones.Location = new System.Drawing.Point(0, 0);
            this.groupBoxMilestones.Name = "groupBoxMilestones";
            this.groupBoxMilestones.Size = new System.Drawing.Size(300, 597);
            this.groupBoxMilestones.TabIndex = 0;
            this.groupBoxMilestones.TabStop = false;
            this.groupBoxMilestones.Text = "Milestones";
            // 
            // panelMilestoneView
            // 
            this.panelMilestoneView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMilestoneView.Location = new System.Drawing.Point(3, 16);
            this.panelMilestoneView.Name = "panelMilestoneView";
            this.panelMilestoneView.Size = new System.Drawing.Size(294, 578);
            this.panelMilestoneView.TabIndex = 0;
            // 
            // groupBoxTasks
            // 
            this.groupBoxTasks.Controls.Add(this.panelTaskListing);
            this.groupBoxTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTasks.Location = new System.Drawing.Point(0, 0);
            this.groupBoxTasks.Name = "groupBoxTasks";
            this.groupBoxTasks.Size = new System.Drawing.Size(698, 597);
            this.groupBoxTasks.TabIndex = 0;
            this.groupBoxTasks.TabStop = false;
            this.groupBoxTasks.Text = "Tasks";
            // 
            // panelTaskListing
            // 
            this.panelTaskListing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTaskListing.Location = new System.Drawing.Point(3, 16);
            this.panelTaskListing.Name = "panelTaskListing";
            this.panelTaskListing.Size = new System.Drawing.Size(692, 578);
            this.panelTaskListing.TabIndex = 0;
            // 
            // tabPageMain
            // 
            this.tabPageMain.Name = "tabPageMain";
            this.tabPageMain.Text = "Main";
            this.tabPageMain.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // notifyIconMain
            // 
            this.notifyIconMain.ContextMenuStrip = this.contextMenuStripTray;
            this.notifyIconMain.Icon = global::ProjectManagerUI.Properties.Resources.AppIcon;
            this.notifyIconMain.Text = "Project Manager .NET";
            this.notifyIconMain.BalloonTipClicked += new System.EventHandler(this.notifyIconMain_BalloonTipClicked);
            this.notifyIconMain.BalloonTipClosed += new System.EventHandler(this.notifyIconMain_BalloonTipClosed);
            this.notifyIconMain.DoubleClick += new System.EventHandler(this.notifyIconMain_DoubleClick);
            // 
            // contextMenuStripTray
            // 
            this.contextMenuStripTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openProjectManagerToolStripMenuItem,
            this.toolStripSeparator25,
            this.minimizeHidesToolStripMenuItem,
            this.toolStripSeparator26,
            this.exitToolStripMenuItem1});
            this.contextMenuStripTray.Name = "contextMenuStripTray";
            // 
            // openProjectManagerToolStripMenuItem
            // 
            this.openProjectManagerToolStripMenuItem.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont, System.Drawing.FontStyle.Bold);
            this.openProjectManagerToolStripMenuItem.Name = "openProjectManagerToolStripMenuItem";
            this.openProjectManagerToolStripMenuItem.Text = "Open Project Manager";
            this.openProjectManagerToolStripMenuItem.Click += new System.EventHandler(this.notifyIconMain_DoubleClick);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            // 
            // minimizeHidesToolStripMenuItem
            // 
            this.minimizeHidesToolStripMenuItem.CheckOnClick = true;
            this.minimizeHidesToolStripMenuItem.Name = "minimizeHidesToolStripMenuItem";
            this.minimizeHidesToolStripMenuItem.Text = "Minimize Hides";
            this.minimizeHidesToolStripMenuItem.CheckedChanged += new System.EventHandler(this.minimizeHidesToolStripMenuItem_CheckedChanged);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Text = "Exit";
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "PMNET Data File|*.pmd";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "PMNET Data File|*.pmd";
            // 
            // backgroundWorkerVersionCheck
            // 
            this.backgroundWorkerVersionCheck.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerVersionCheck_DoWork);
            this.backgroundWorkerVersionCheck.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerVersionCheck_RunWorkerCompleted);
            // 
            // ProjectMainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 700);
            this.Controls.Add(this.panelLayout);
            this.Controls.Add(this.toolStripMainForm);
            this.Controls.Add(this.statusStripMainForm);
            this.Controls.Add(this.menuStripMainForm);
            this.Icon = global::ProjectManagerUI.Properties.Resources.AppIcon;
            this.MainMenuStrip = this.menuStripMainForm;
            this.Name = "ProjectMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Project Manager .NET";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProjectMainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProjectMainForm_FormClosed);
            this.Load += new System.EventHandler(this.ProjectMainForm_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.ProjectMainForm_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.ProjectMainForm_DragOver);
            this.Resize += new System.EventHandler(this.ProjectMainForm_Resize);
            this.statusStripMainForm.ResumeLayout(false);
            this.statusStripMainForm.PerformLayout();
            this.menuStripMainForm.ResumeLayout(false);
            this.menuStripMainForm.PerformLayout();
            this.toolStripMainForm.ResumeLayout(false);
            this.toolStripMainForm.PerformLayout();
            this.panelLayout.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageProjectSummary.ResumeLayout(false);
            this.visualPanel.ResumeLayout(false);
            this.tabPageMilestone.ResumeLayout(false);
            this.splitContainerMilestone.Panel1.ResumeLayout(false);
            this.splitContainerMilestone.Panel2.ResumeLayout(false);
            this.splitContainerMilestone.ResumeLayout(false);
            this.groupBoxMilestones.ResumeLayout(false);
            this.groupBoxTasks.ResumeLayout(false);
            this.contextMenuStripTray.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
