namespace ProjectManagerUI
{
    partial class UserControlTaskTree
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlTaskTree));
			this.contextMenuStripProject = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.deleteProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.addMilestoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.attachmentsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.goToProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStripMilestone = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.editMilestoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.deleteMilestoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.addTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.goToMilestoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStripTask = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.editTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.deleteTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.addSubtaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.showTaskDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.attachmentsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.goToTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.contextMenuStripOverview = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.projectFilePropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.attachmentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.expandToProjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.expandAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.collapseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.splitContainerMain = new System.Windows.Forms.SplitContainer();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.treeViewTasks = new Infragistics.Win.UltraWinTree.UltraTree();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.panelProjectData = new System.Windows.Forms.Panel();
			this.panelMilestoneData = new System.Windows.Forms.Panel();
			this.panelTaskData = new System.Windows.Forms.Panel();
			this.contextMenuStripProject.SuspendLayout();
			this.contextMenuStripMilestone.SuspendLayout();
			this.contextMenuStripTask.SuspendLayout();
			this.contextMenuStripOverview.SuspendLayout();
			this.splitContainerMain.Panel1.SuspendLayout();
			this.splitContainerMain.Panel2.SuspendLayout();
			this.splitContainerMain.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeViewTasks)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStripProject
			// 
			this.contextMenuStripProject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addProjectToolStripMenuItem,
            this.editProjectToolStripMenuItem,
            this.toolStripSeparator5,
            this.deleteProjectToolStripMenuItem,
            this.toolStripSeparator2,
            this.addMilestoneToolStripMenuItem,
            this.toolStripSeparator1,
            this.attachmentsToolStripMenuItem1,
            this.toolStripSeparator13,
            this.goToProjectToolStripMenuItem});
			this.contextMenuStripProject.Name = "contextMenuStripProject";
			this.contextMenuStripProject.Size = new System.Drawing.Size(205, 160);
			// 
			// addProjectToolStripMenuItem
			// 
			this.addProjectToolStripMenuItem.Image = global::ProjectManagerUI.Properties.Resources.add1;
			this.addProjectToolStripMenuItem.Name = "addProjectToolStripMenuItem";
			this.addProjectToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
			this.addProjectToolStripMenuItem.Text = "Add Project...";
			this.addProjectToolStripMenuItem.Click += new System.EventHandler(this.addProjectToolStripMenuItem_Click);
			// 
			// editProjectToolStripMenuItem
			// 
			this.editProjectToolStripMenuItem.Image = global::ProjectManagerUI.Properties.Resources.edit;
			this.editProjectToolStripMenuItem.Name = "editProjectToolStripMenuItem";
			this.editProjectToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
			this.editProjectToolStripMenuItem.Text = "Edit Project...";
			this.editProjectToolStripMenuItem.Click += new System.EventHandler(this.editProjectToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(201, 6);
			// 
			// deleteProjectToolStripMenuItem
			// 
			this.deleteProjectToolStripMenuItem.Image = global::ProjectManagerUI.Properties.Resources.delete;
			this.deleteProjectToolStripMenuItem.Name = "deleteProjectToolStripMenuItem";
			this.deleteProjectToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
			this.deleteProjectToolStripMenuItem.Text = "Delete Project";
			this.deleteProjectToolStripMenuItem.Click += new System.EventHandler(this.deleteProjectToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(201, 6);
			// 
			// addMilestoneToolStripMenuItem
			// 
			this.addMilestoneToolStripMenuItem.Image = global::ProjectManagerUI.Properties.Resources.milestone;
			this.addMilestoneToolStripMenuItem.Name = "addMilestoneToolStripMenuItem";
			this.addMilestoneToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
			this.addMilestoneToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
			this.addMilestoneToolStripMenuItem.Text = "Add Milestone...";
			this.addMilestoneToolStripMenuItem.Click += new System.EventHandler(this.addMilestoneToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(201, 6);
			// 
			// attachmentsToolStripMenuItem1
			// 
			this.attachmentsToolStripMenuItem1.Image = global::ProjectManagerUI.Properties.Resources.attachment;
			this.attachmentsToolStripMenuItem1.Name = "attachmentsToolStripMenuItem1";
			this.attachmentsToolStripMenuItem1.Size = new System.Drawing.Size(204, 22);
			this.attachmentsToolStripMenuItem1.Text = "Attachments...";
			this.attachmentsToolStripMenuItem1.Click += new System.EventHandler(this.attachmentsToolStripMenuItem1_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(201, 6);
			// 
			// goToProjectToolStripMenuItem
			// 
			this.goToProjectToolStripMenuItem.Image = global::ProjectManagerUI.Properties.Resources.priorityRight;
			this.goToProjectToolStripMenuItem.Name = "goToProjectToolStripMenuItem";
			this.goToProjectToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
			this.goToProjectToolStripMenuItem.Text = "Go to Project Summary";
			this.goToProjectToolStripMenuItem.Click += new System.EventHandler(this.goToProjectToolStripMenuItem_Click);
			// 
			// contextMenuStripMilestone
			// 
			this.contextMenuStripMilestone.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editMilestoneToolStripMenuItem,
            this.toolStripSeparator6,
            this.deleteMilestoneToolStripMenuItem,
            this.toolStripSeparator4,
            this.addTaskToolStripMenuItem,
            this.goToMilestoneToolStripMenuItem});
			this.contextMenuStripMilestone.Name = "contextMenuStripMilestone";
			this.contextMenuStripMilestone.Size = new System.Drawing.Size(180, 82);
			// 
			// editMilestoneToolStripMenuItem
			// 
			this.editMilestoneToolStripMenuItem.Image = global::ProjectManagerUI.Properties.Resources.edit;
			this.editMilestoneToolStripMenuItem.Name = "editMilestoneToolStripMenuItem";
			this.editMilestoneToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
			this.editMilestoneToolStripMenuItem.Text = "Edit Milestone...";
			this.editMilestoneToolStripMenuItem.Click += new System.EventHandler(this.editMilestoneToolStripMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(176, 6);
			// 
			// deleteMilestoneToolStripMenuItem
			// 
			this.deleteMilestoneToolStripMenuItem.Image = global::ProjectManagerUI.Properties.Resources.delete;
			this.deleteMilestoneToolStripMenuItem.Name = "deleteMilestoneToolStripMenuItem";
			this.deleteMilestoneToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
			this.deleteMilestoneToolStripMenuItem.Text = "Delete Milestone";
			this.deleteMilestoneToolStripMenuItem.Click += new System.EventHandler(this.deleteMilestoneToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(176, 6);
			// 
			// addTaskToolStripMenuItem
			// 
			this.addTaskToolStripMenuItem.Image = global::ProjectManagerUI.Properties.Resources.task;
			this.addTaskToolStripMenuItem.Name = "addTaskToolStripMenuItem";
			this.addTaskToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
			this.addTaskToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
			this.addTaskToolStripMenuItem.Text = "Add Task...";
			this.addTaskToolStripMenuItem.Click += new System.EventHandler(this.addTaskToolStripMenuItem_Click);
			// 
			// goToMilestoneToolStripMenuItem
			// 
			this.goToMilestoneToolStripMenuItem.Name = "goToMilestoneToolStripMenuItem";
			this.goToMilestoneToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
			this.goToMilestoneToolStripMenuItem.Text = "Go to Milestone Page";
			this.goToMilestoneToolStripMenuItem.Click += new System.EventHandler(this.goToMilestoneToolStripMenuItem_Click);
			// 
			// contextMenuStripTask
			// 
			this.contextMenuStripTask.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editTaskToolStripMenuItem,
            this.toolStripSeparator7,
            this.deleteTaskToolStripMenuItem,
            this.toolStripSeparator8,
            this.addSubtaskToolStripMenuItem,
            this.toolStripSeparator9,
            this.showTaskDetailsToolStripMenuItem,
            this.toolStripSeparator14,
            this.attachmentsToolStripMenuItem2,
            this.goToTaskToolStripMenuItem});
			this.contextMenuStripTask.Name = "contextMenuStripTask";
			this.contextMenuStripTask.Size = new System.Drawing.Size(196, 138);
			// 
			// editTaskToolStripMenuItem
			// 
			this.editTaskToolStripMenuItem.Image = global::ProjectManagerUI.Properties.Resources.edit;
			this.editTaskToolStripMenuItem.Name = "editTaskToolStripMenuItem";
			this.editTaskToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.editTaskToolStripMenuItem.Text = "Edit Task...";
			this.editTaskToolStripMenuItem.Click += new System.EventHandler(this.editTaskToolStripMenuItem_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(192, 6);
			// 
			// deleteTaskToolStripMenuItem
			// 
			this.deleteTaskToolStripMenuItem.Image = global::ProjectManagerUI.Properties.Resources.delete;
			this.deleteTaskToolStripMenuItem.Name = "deleteTaskToolStripMenuItem";
			this.deleteTaskToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.deleteTaskToolStripMenuItem.Text = "Delete Task";
			this.deleteTaskToolStripMenuItem.Click += new System.EventHandler(this.deleteTaskToolStripMenuItem_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(192, 6);
			// 
			// addSubtaskToolStripMenuItem
			// 
			this.addSubtaskToolStripMenuItem.Image = global::ProjectManagerUI.Properties.Resources.subTask;
			this.addSubtaskToolStripMenuItem.Name = "addSubtaskToolStripMenuItem";
			this.addSubtaskToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
			this.addSubtaskToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.addSubtaskToolStripMenuItem.Text = "Add Subtask...";
			this.addSubtaskToolStripMenuItem.Click += new System.EventHandler(this.addSubtaskToolStripMenuItem_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(192, 6);
			// 
			// showTaskDetailsToolStripMenuItem
			// 
			this.showTaskDetailsToolStripMenuItem.Name = "showTaskDetailsToolStripMenuItem";
			this.showTaskDetailsToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.showTaskDetailsToolStripMenuItem.Text = "Task Summary";
			this.showTaskDetailsToolStripMenuItem.Click += new System.EventHandler(this.showTaskDetailsToolStripMenuItem_Click);
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			this.toolStripSeparator14.Size = new System.Drawing.Size(192, 6);
			// 
			// attachmentsToolStripMenuItem2
			// 
			this.attachmentsToolStripMenuItem2.Image = global::ProjectManagerUI.Properties.Resources.attachment;
			this.attachmentsToolStripMenuItem2.Name = "attachmentsToolStripMenuItem2";
			this.attachmentsToolStripMenuItem2.Size = new System.Drawing.Size(195, 22);
			this.attachmentsToolStripMenuItem2.Text = "Attachments...";
			this.attachmentsToolStripMenuItem2.Click += new System.EventHandler(this.attachmentsToolStripMenuItem2_Click);
			// 
			// goToTaskToolStripMenuItem
			// 
			this.goToTaskToolStripMenuItem.Name = "goToTaskToolStripMenuItem";
			this.goToTaskToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
			this.goToTaskToolStripMenuItem.Text = "Go to Milestone Page";
			this.goToTaskToolStripMenuItem.Click += new System.EventHandler(this.goToTaskToolStripMenuItem_Click);
			// 
			// contextMenuStripOverview
			// 
			this.contextMenuStripOverview.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectFilePropertiesToolStripMenuItem,
            this.attachmentsToolStripMenuItem,
            this.toolStripSeparator15,
            this.expandToProjectsToolStripMenuItem,
            this.toolStripSeparator10,
            this.expandAllToolStripMenuItem,
            this.collapseAllToolStripMenuItem});
			this.contextMenuStripOverview.Name = "contextMenuStripOverview";
			this.contextMenuStripOverview.Size = new System.Drawing.Size(203, 104);
			// 
			// projectFilePropertiesToolStripMenuItem
			// 
			this.projectFilePropertiesToolStripMenuItem.Name = "projectFilePropertiesToolStripMenuItem";
			this.projectFilePropertiesToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.projectFilePropertiesToolStripMenuItem.Text = "Project File Properties...";
			this.projectFilePropertiesToolStripMenuItem.Click += new System.EventHandler(this.projectFilePropertiesToolStripMenuItem_Click);
			// 
			// attachmentsToolStripMenuItem
			// 
			this.attachmentsToolStripMenuItem.Name = "attachmentsToolStripMenuItem";
			this.attachmentsToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.attachmentsToolStripMenuItem.Text = "Attachments...";
			this.attachmentsToolStripMenuItem.Click += new System.EventHandler(this.attachmentsToolStripMenuItem_Click);
			// 
			// toolStripSeparator15
			// 
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			this.toolStripSeparator15.Size = new System.Drawing.Size(199, 6);
			// 
			// expandToProjectsToolStripMenuItem
			// 
			this.expandToProjectsToolStripMenuItem.Name = "expandToProjectsToolStripMenuItem";
			this.expandToProjectsToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.expandToProjectsToolStripMenuItem.Text = "Show Projects Only";
			this.expandToProjectsToolStripMenuItem.Click += new System.EventHandler(this.expandToProjectsToolStripMenuItem_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(199, 6);
			// 
			// expandAllToolStripMenuItem
			// 
			this.expandAllToolStripMenuItem.Name = "expandAllToolStripMenuItem";
			this.expandAllToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.expandAllToolStripMenuItem.Text = "Expand All";
			this.expandAllToolStripMenuItem.Click += new System.EventHandler(this.expandAllToolStripMenuItem_Click);
			// 
			// collapseAllToolStripMenuItem
			// 
			this.collapseAllToolStripMenuItem.Name = "collapseAllToolStripMenuItem";
			this.collapseAllToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
			this.collapseAllToolStripMenuItem.Text = "Collapse All";
			this.collapseAllToolStripMenuItem.Click += new System.EventHandler(this.collapseAllToolStripMenuItem_Click);
			// 
			// splitContainerMain
			// 
			this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
			this.splitContainerMain.Name = "splitContainerMain";
			// 
			// splitContainerMain.Panel1
			// 
			this.splitContainerMain.Panel1.Controls.Add(this.groupBox1);
			this.splitContainerMain.Panel1.Padding = new System.Windows.Forms.Padding(5);
			// 
			// splitContainerMain.Panel2
			// 
			this.splitContainerMain.Panel2.Controls.Add(this.groupBox2);
			this.splitContainerMain.Panel2.Padding = new System.Windows.Forms.Padding(5);
			this.splitContainerMain.Size = new System.Drawing.Size(1013, 538);
			this.splitContainerMain.SplitterDistance = 278;
			this.splitContainerMain.SplitterWidth = 3;
			this.splitContainerMain.TabIndex = 1;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.treeViewTasks);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(5, 5);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(5);
			this.groupBox1.Size = new System.Drawing.Size(268, 528);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Project Tree";
			// 
			// treeViewTasks
			// 
			this.treeViewTasks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeViewTasks.ImageList = this.imageList1;
			this.treeViewTasks.Location = new System.Drawing.Point(5, 19);
			this.treeViewTasks.Name = "treeViewTasks";
			this.treeViewTasks.Size = new System.Drawing.Size(258, 504);
			this.treeViewTasks.TabIndex = 0;
			this.treeViewTasks.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.treeViewTasks_AfterSelect);
			this.treeViewTasks.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewTasks_NodeMouseDoubleClick);
			this.treeViewTasks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeViewTasks_KeyDown);
			this.treeViewTasks.Leave += new System.EventHandler(this.treeViewTasks_Leave);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.Images.AddRange(new System.Drawing.Image[] { global::ProjectManagerUI.Properties.Resources.globeOverview, global::ProjectManagerUI.Properties.Resources.project, global::ProjectManagerUI.Properties.Resources.milestone, global::ProjectManagerUI.Properties.Resources.task, global::ProjectManagerUI.Properties.Resources.subTask, global::ProjectManagerUI.Properties.Resources.priorityRight });
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "globeOverview.png");
			this.imageList1.Images.SetKeyName(1, "project.png");
			this.imageList1.Images.SetKeyName(2, "milestone.png");
			this.imageList1.Images.SetKeyName(3, "task.png");
			this.imageList1.Images.SetKeyName(4, "subTask.png");
			this.imageList1.Images.SetKeyName(5, "priorityRight.png");
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.panelProjectData);
			this.groupBox2.Controls.Add(this.panelMilestoneData);
			this.groupBox2.Controls.Add(this.panelTaskData);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox2.Location = new System.Drawing.Point(5, 5);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(5);
			this.groupBox2.Size = new System.Drawing.Size(722, 528);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Tasks";
			// 
			// panelProjectData
			// 
			this.panelProjectData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelProjectData.Location = new System.Drawing.Point(5, 19);
			this.panelProjectData.Name = "panelProjectData";
			this.panelProjectData.Size = new System.Drawing.Size(712, 504);
			this.panelProjectData.TabIndex = 0;
			// 
			// panelMilestoneData
			// 
			this.panelMilestoneData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMilestoneData.Location = new System.Drawing.Point(5, 19);
			this.panelMilestoneData.Name = "panelMilestoneData";
			this.panelMilestoneData.Size = new System.Drawing.Size(712, 504);
			this.panelMilestoneData.TabIndex = 0;
			// 
			// panelTaskData
			// 
			this.panelTaskData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTaskData.Location = new System.Drawing.Point(5, 19);
			this.panelTaskData.Name = "panelTaskData";
			this.panelTaskData.Size = new System.Drawing.Size(712, 504);
			this.panelTaskData.TabIndex = 0;
			// 
			// UserControlTaskTree
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainerMain);
			this.Name = "UserControlTaskTree";
			this.Size = new System.Drawing.Size(1013, 538);
			this.Load += new System.EventHandler(this.UserControlTaskTree_Load);
			this.contextMenuStripProject.ResumeLayout(false);
			this.contextMenuStripMilestone.ResumeLayout(false);
			this.contextMenuStripTask.ResumeLayout(false);
			this.contextMenuStripOverview.ResumeLayout(false);
			this.splitContainerMain.Panel1.ResumeLayout(false);
			this.splitContainerMain.Panel2.ResumeLayout(false);
			this.splitContainerMain.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeViewTasks)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private Infragistics.Win.UltraWinTree.UltraTree treeViewTasks;
        private System.Windows.Forms.Panel panelTaskData;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripProject;
		private System.Windows.Forms.ToolStripMenuItem editProjectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem goToProjectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem goToMilestoneToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem goToTaskToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addMilestoneToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addProjectToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem deleteProjectToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripMilestone;
		private System.Windows.Forms.ToolStripMenuItem editMilestoneToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem deleteMilestoneToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem addTaskToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripTask;
		private System.Windows.Forms.ToolStripMenuItem editTaskToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteTaskToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addSubtaskToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripMenuItem showTaskDetailsToolStripMenuItem;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripOverview;
		private System.Windows.Forms.ToolStripMenuItem expandAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem collapseAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem expandToProjectsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripMenuItem attachmentsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem attachmentsToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
		private System.Windows.Forms.ToolStripMenuItem attachmentsToolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem projectFilePropertiesToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.Panel panelMilestoneData;
        private System.Windows.Forms.Panel panelProjectData;
    }
}
