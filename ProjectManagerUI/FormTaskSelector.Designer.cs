namespace ProjectManagerUI
{
    partial class FormTaskSelector
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTaskSelector));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.treeViewTasks = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxHideCompleted = new System.Windows.Forms.CheckBox();
            this.groupBoxSelections = new System.Windows.Forms.GroupBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddTask = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonRemoveTask = new System.Windows.Forms.ToolStripButton();
            this.listBoxSelections = new System.Windows.Forms.ListBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStripTask = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.seeTaskDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.groupBoxSelections.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStripTask.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(739, 12);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(658, 12);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // treeViewTasks
            // 
            this.treeViewTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewTasks.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewTasks.FullRowSelect = true;
            this.treeViewTasks.HideSelection = false;
            this.treeViewTasks.ImageIndex = 0;
            this.treeViewTasks.ImageList = this.imageList1;
            this.treeViewTasks.Location = new System.Drawing.Point(5, 19);
            this.treeViewTasks.Name = "treeViewTasks";
            this.treeViewTasks.SelectedImageIndex = 0;
            this.treeViewTasks.ShowNodeToolTips = true;
            this.treeViewTasks.Size = new System.Drawing.Size(805, 268);
            this.treeViewTasks.TabIndex = 10;
            this.treeViewTasks.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewTasks_NodeMouseDoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.AddRange(new System.Drawing.Image[] { global::ProjectManagerUI.Properties.Resources.project, global::ProjectManagerUI.Properties.Resources.milestone, global::ProjectManagerUI.Properties.Resources.task, global::ProjectManagerUI.Properties.Resources.subTask, global::ProjectManagerUI.Properties.Resources.priorityRight });
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "project.png");
            this.imageList1.Images.SetKeyName(1, "milestone.png");
            this.imageList1.Images.SetKeyName(2, "task.png");
            this.imageList1.Images.SetKeyName(3, "subTask.png");
            this.imageList1.Images.SetKeyName(4, "priorityRight.png");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.treeViewTasks);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(5, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox1.Size = new System.Drawing.Size(815, 292);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select from Tree Below.  Click OK when Finished.";
            // 
            // checkBoxHideCompleted
            // 
            this.checkBoxHideCompleted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxHideCompleted.AutoSize = true;
            this.checkBoxHideCompleted.Location = new System.Drawing.Point(12, 16);
            this.checkBoxHideCompleted.Name = "checkBoxHideCompleted";
            this.checkBoxHideCompleted.Size = new System.Drawing.Size(133, 17);
            this.checkBoxHideCompleted.TabIndex = 12;
            this.checkBoxHideCompleted.Text = "Hide Completed Tasks";
            this.checkBoxHideCompleted.UseVisualStyleBackColor = true;
            this.checkBoxHideCompleted.CheckedChanged += new System.EventHandler(this.checkBoxHideCompleted_CheckedChanged);
            // 
            // groupBoxSelections
            // 
            this.groupBoxSelections.Controls.Add(this.toolStrip1);
            this.groupBoxSelections.Controls.Add(this.listBoxSelections);
            this.groupBoxSelections.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxSelections.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSelections.Location = new System.Drawing.Point(5, 297);
            this.groupBoxSelections.Name = "groupBoxSelections";
            this.groupBoxSelections.Padding = new System.Windows.Forms.Padding(5);
            this.groupBoxSelections.Size = new System.Drawing.Size(815, 189);
            this.groupBoxSelections.TabIndex = 13;
            this.groupBoxSelections.TabStop = false;
            this.groupBoxSelections.Text = "Current Selections";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddTask,
            this.toolStripSeparator1,
            this.toolStripButtonRemoveTask});
            this.toolStrip1.Location = new System.Drawing.Point(5, 19);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(805, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonAddTask
            // 
            this.toolStripButtonAddTask.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.toolStripButtonAddTask.Image = global::ProjectManagerUI.Properties.Resources.add1;
            this.toolStripButtonAddTask.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAddTask.Name = "toolStripButtonAddTask";
            this.toolStripButtonAddTask.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonAddTask.Text = "Add Task";
            this.toolStripButtonAddTask.ToolTipText = "Adds the selected task from the tree above to the selections list below.";
            this.toolStripButtonAddTask.Click += new System.EventHandler(this.toolStripButtonAddTask_Click);
            this.toolStripButtonAddTask.MouseHover += new System.EventHandler(this.toolStripButtonAddTask_MouseHover);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonRemoveTask
            // 
            this.toolStripButtonRemoveTask.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.toolStripButtonRemoveTask.Image = global::ProjectManagerUI.Properties.Resources.delete;
            this.toolStripButtonRemoveTask.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRemoveTask.Name = "toolStripButtonRemoveTask";
            this.toolStripButtonRemoveTask.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonRemoveTask.Text = "Remove";
            this.toolStripButtonRemoveTask.ToolTipText = "Removes the selected Task below from the selection list.";
            this.toolStripButtonRemoveTask.Click += new System.EventHandler(this.toolStripButtonRemoveTask_Click);
            // 
            // listBoxSelections
            // 
            this.listBoxSelections.AllowDrop = true;
            this.listBoxSelections.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxSelections.FormattingEnabled = true;
            this.listBoxSelections.HorizontalScrollbar = true;
            this.listBoxSelections.IntegralHeight = false;
            this.listBoxSelections.ItemHeight = 15;
            this.listBoxSelections.Location = new System.Drawing.Point(8, 48);
            this.listBoxSelections.Name = "listBoxSelections";
            this.listBoxSelections.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxSelections.Size = new System.Drawing.Size(799, 133);
            this.listBoxSelections.TabIndex = 0;
            this.listBoxSelections.SelectedIndexChanged += new System.EventHandler(this.listBoxSelections_SelectedIndexChanged);
            // 
            // contextMenuStripTask
            // 
            this.contextMenuStripTask.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.seeTaskDetailsToolStripMenuItem});
            this.contextMenuStripTask.Name = "contextMenuStripTask";
            this.contextMenuStripTask.Size = new System.Drawing.Size(155, 26);
            // 
            // seeTaskDetailsToolStripMenuItem
            // 
            this.seeTaskDetailsToolStripMenuItem.Name = "seeTaskDetailsToolStripMenuItem";
            this.seeTaskDetailsToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.seeTaskDetailsToolStripMenuItem.Text = "Task Summary";
            this.seeTaskDetailsToolStripMenuItem.Click += new System.EventHandler(this.seeTaskDetailsToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.checkBoxHideCompleted);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 491);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(825, 42);
            this.panel1.TabIndex = 14;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.groupBoxSelections);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5);
            this.panel2.Size = new System.Drawing.Size(825, 491);
            this.panel2.TabIndex = 11;
            // 
            // FormTaskSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 533);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTaskSelector";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Select Tasks";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormTaskSelector_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTaskSelector_FormClosing);
            this.Load += new System.EventHandler(this.FormTaskSelector_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBoxSelections.ResumeLayout(false);
            this.groupBoxSelections.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStripTask.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TreeView treeViewTasks;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxHideCompleted;
        private System.Windows.Forms.GroupBox groupBoxSelections;
        private System.Windows.Forms.ListBox listBoxSelections;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddTask;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemoveTask;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTask;
        private System.Windows.Forms.ToolStripMenuItem seeTaskDetailsToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ImageList imageList1;

    }
}
