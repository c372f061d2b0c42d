namespace ProjectManagerUI {
	partial class FormTask {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTask));
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxNotes = new System.Windows.Forms.TextBox();
			this.checkBoxCompleted = new System.Windows.Forms.CheckBox();
			this.comboBoxUsers = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxMilestoneDate = new System.Windows.Forms.TextBox();
			this.numericUpDownRating = new System.Windows.Forms.NumericUpDown();
			this.labelRating = new System.Windows.Forms.Label();
			this.labelLabels = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.buttonEditLabels = new System.Windows.Forms.Button();
			this.groupBoxTaskDetails = new System.Windows.Forms.GroupBox();
			this.dateTimePickerDue = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.dateTimePickerStart = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.label18 = new System.Windows.Forms.Label();
			this.comboBoxRecurrenceOptions = new System.Windows.Forms.ComboBox();
			this.label20 = new System.Windows.Forms.Label();
			this.numericRecurrenceDays = new System.Windows.Forms.NumericUpDown();
			this.checkBoxRecurrence = new System.Windows.Forms.CheckBox();
			this.textBoxIndex = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.progressBarComplete = new System.Windows.Forms.ProgressBar();
			this.label21 = new System.Windows.Forms.Label();
			this.numericPercentComplete = new System.Windows.Forms.NumericUpDown();
			this.linkLabelClearAssignment = new System.Windows.Forms.LinkLabel();
			this.textBoxMilestone = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.comboBoxCompletedBy = new System.Windows.Forms.ComboBox();
			this.label17 = new System.Windows.Forms.Label();
			this.TextBoxKey = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.dateTimePickerCompletion = new System.Windows.Forms.DateTimePicker();
			this.label15 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxParentTask = new System.Windows.Forms.TextBox();
			this.labelParentName = new System.Windows.Forms.Label();
			this.tabControlTaskDetails = new System.Windows.Forms.TabControl();
			this.tabPageSubTasks = new System.Windows.Forms.TabPage();
			this.panelSubTaskView = new System.Windows.Forms.Panel();
			this.tabPageLinkedTasks = new System.Windows.Forms.TabPage();
			this.panelLinkedTasks = new System.Windows.Forms.Panel();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.tabPageCostTime = new System.Windows.Forms.TabPage();
			this.groupBoxTimeCost = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.textBoxTimeSpent = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.numericTaskCost = new System.Windows.Forms.NumericUpDown();
			this.checkBoxOverrideCalculated = new System.Windows.Forms.CheckBox();
			this.linkLabelSeeEvents = new System.Windows.Forms.LinkLabel();
			this.buttonClockInOut = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.textBoxCalculatedCost = new System.Windows.Forms.TextBox();
			this.groupBoxEstimates = new System.Windows.Forms.GroupBox();
			this.checkBoxUseManual = new System.Windows.Forms.CheckBox();
			this.label14 = new System.Windows.Forms.Label();
			this.numericManMinutes = new System.Windows.Forms.NumericUpDown();
			this.label13 = new System.Windows.Forms.Label();
			this.numericManHours = new System.Windows.Forms.NumericUpDown();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.numericManDays = new System.Windows.Forms.NumericUpDown();
			this.comboBoxComplexity = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.tabPageComments = new System.Windows.Forms.TabPage();
			this.userControlCommentsListFormTask = new ProjectManagerUI.UserControlCommentsList();
			this.tabPageAttachments = new System.Windows.Forms.TabPage();
			this.userControlAttachmentListTask = new ProjectManagerUI.UserControlAttachmentList();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.label1 = new System.Windows.Forms.Label();
			this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
			this.buttonChangeParent = new System.Windows.Forms.Button();
			this.linkLabelGoToParent = new System.Windows.Forms.LinkLabel();
			this.linkLabelPopupNotes = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRating)).BeginInit();
			this.groupBoxTaskDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dateTimePickerDue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateTimePickerStart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericRecurrenceDays)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericPercentComplete)).BeginInit();
			this.tabControlTaskDetails.SuspendLayout();
			this.tabPageSubTasks.SuspendLayout();
			this.tabPageLinkedTasks.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.tabPageCostTime.SuspendLayout();
			this.groupBoxTimeCost.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericTaskCost)).BeginInit();
			this.groupBoxEstimates.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericManMinutes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericManHours)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericManDays)).BeginInit();
			this.tabPageComments.SuspendLayout();
			this.tabPageAttachments.SuspendLayout();
			this.SuspendLayout();
			//
			// buttonCancel
			//
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(645, 477);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 9;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			//
			// buttonOK
			//
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(564, 477);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 8;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			//
			// textBoxName
			//
			this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.textBoxName.HideSelection = false;
			this.textBoxName.Location = new System.Drawing.Point(12, 23);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(603, 22);
			this.textBoxName.TabIndex = 0;
			this.textBoxName.MouseHover += new System.EventHandler(this.textBoxName_MouseHover);
			this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 136);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(62, 13);
			this.label2.TabIndex = 7;
			this.label2.Text = "Task Notes";
			//
			// textBoxNotes
			//
			this.textBoxNotes.AcceptsReturn = true;
			this.textBoxNotes.AcceptsTab = true;
			this.textBoxNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.textBoxNotes.Location = new System.Drawing.Point(12, 152);
			this.textBoxNotes.Multiline = true;
			this.textBoxNotes.Name = "textBoxNotes";
			this.textBoxNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxNotes.Size = new System.Drawing.Size(708, 47);
			this.textBoxNotes.TabIndex = 6;
			this.textBoxNotes.Enter += new System.EventHandler(this.textBoxNotes_Enter);
			this.textBoxNotes.Leave += new System.EventHandler(this.textBoxNotes_Leave);
			this.textBoxNotes.TextChanged += new System.EventHandler(this.textBoxNotes_TextChanged);
			//
			// checkBoxCompleted
			//
			this.checkBoxCompleted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxCompleted.AutoSize = true;
			this.checkBoxCompleted.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.checkBoxCompleted.Location = new System.Drawing.Point(617, 22);
			this.checkBoxCompleted.Margin = new System.Windows.Forms.Padding(0);
			this.checkBoxCompleted.Name = "checkBoxCompleted";
			this.checkBoxCompleted.Padding = new System.Windows.Forms.Padding(6, 3, 0, 0);
			this.checkBoxCompleted.Size = new System.Drawing.Size(106, 23);
			this.checkBoxCompleted.TabIndex = 1;
			this.checkBoxCompleted.Text = "Completed?";
			this.toolTipMain.SetToolTip(this.checkBoxCompleted, "Check to complete the Task.");
			this.checkBoxCompleted.UseVisualStyleBackColor = true;
			this.checkBoxCompleted.CheckedChanged += new System.EventHandler(this.checkBoxCompleted_CheckedChanged);
			//
			// comboBoxUsers
			//
			this.comboBoxUsers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUsers.FormattingEnabled = true;
			this.comboBoxUsers.Location = new System.Drawing.Point(324, 30);
			this.comboBoxUsers.Name = "comboBoxUsers";
			this.comboBoxUsers.Size = new System.Drawing.Size(173, 21);
			this.comboBoxUsers.TabIndex = 4;
			this.toolTipMain.SetToolTip(this.comboBoxUsers, "The User to whom the Task is assigned.");
			//
			// label4
			//
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(321, 14);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(50, 13);
			this.label4.TabIndex = 5;
			this.label4.Text = "Assigned";
			//
			// label5
			//
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(3, 101);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(78, 13);
			this.label5.TabIndex = 14;
			this.label5.Text = "Milestone Date";
			//
			// textBoxMilestoneDate
			//
			this.textBoxMilestoneDate.Location = new System.Drawing.Point(6, 117);
			this.textBoxMilestoneDate.Name = "textBoxMilestoneDate";
			this.textBoxMilestoneDate.ReadOnly = true;
			this.textBoxMilestoneDate.Size = new System.Drawing.Size(133, 20);
			this.textBoxMilestoneDate.TabIndex = 15;
			this.textBoxMilestoneDate.TabStop = false;
			this.toolTipMain.SetToolTip(this.textBoxMilestoneDate, "The Tasks Milestone due date.");
			//
			// numericUpDownRating
			//
			this.numericUpDownRating.Location = new System.Drawing.Point(324, 74);
			this.numericUpDownRating.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
			this.numericUpDownRating.Name = "numericUpDownRating";
			this.numericUpDownRating.Size = new System.Drawing.Size(173, 20);
			this.numericUpDownRating.TabIndex = 6;
			this.toolTipMain.SetToolTip(this.numericUpDownRating, "The Rating or Priority of the Task.  Higher numbers indicate higher priority.");
			//
			// labelRating
			//
			this.labelRating.AutoSize = true;
			this.labelRating.Location = new System.Drawing.Point(321, 58);
			this.labelRating.Name = "labelRating";
			this.labelRating.Size = new System.Drawing.Size(38, 13);
			this.labelRating.TabIndex = 12;
			this.labelRating.Text = "Rating";
			//
			// labelLabels
			//
			this.labelLabels.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.labelLabels.BackColor = System.Drawing.SystemColors.Control;
			this.labelLabels.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelLabels.Location = new System.Drawing.Point(12, 65);
			this.labelLabels.Name = "labelLabels";
			this.labelLabels.Size = new System.Drawing.Size(603, 22);
			this.labelLabels.TabIndex = 2;
			this.labelLabels.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTipMain.SetToolTip(this.labelLabels, "Click to add more Tags to the Task.");
			this.labelLabels.MouseLeave += new System.EventHandler(this.labelLabels_MouseLeave);
			this.labelLabels.Click += new System.EventHandler(this.buttonEditLabels_Click);
			this.labelLabels.MouseEnter += new System.EventHandler(this.labelLabels_MouseEnter);
			//
			// label6
			//
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(9, 50);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(31, 13);
			this.label6.TabIndex = 19;
			this.label6.Text = "Tags";
			//
			// buttonEditLabels
			//
			this.buttonEditLabels.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonEditLabels.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonEditLabels.Location = new System.Drawing.Point(621, 64);
			this.buttonEditLabels.Name = "buttonEditLabels";
			this.buttonEditLabels.Size = new System.Drawing.Size(99, 23);
			this.buttonEditLabels.TabIndex = 3;
			this.buttonEditLabels.Text = "Tag It...";
			this.buttonEditLabels.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonEditLabels.UseVisualStyleBackColor = true;
			this.buttonEditLabels.Click += new System.EventHandler(this.buttonEditLabels_Click);
			//
			// groupBoxTaskDetails
			//
			this.groupBoxTaskDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxTaskDetails.Controls.Add(this.dateTimePickerDue);
			this.groupBoxTaskDetails.Controls.Add(this.dateTimePickerStart);
			this.groupBoxTaskDetails.Controls.Add(this.label18);
			this.groupBoxTaskDetails.Controls.Add(this.comboBoxRecurrenceOptions);
			this.groupBoxTaskDetails.Controls.Add(this.label20);
			this.groupBoxTaskDetails.Controls.Add(this.numericRecurrenceDays);
			this.groupBoxTaskDetails.Controls.Add(this.checkBoxRecurrence);
			this.groupBoxTaskDetails.Controls.Add(this.textBoxIndex);
			this.groupBoxTaskDetails.Controls.Add(this.label22);
			this.groupBoxTaskDetails.Controls.Add(this.progressBarComplete);
			this.groupBoxTaskDetails.Controls.Add(this.label21);
			this.groupBoxTaskDetails.Controls.Add(this.numericPercentComplete);
			this.groupBoxTaskDetails.Controls.Add(this.linkLabelClearAssignment);
			this.groupBoxTaskDetails.Controls.Add(this.textBoxMilestone);
			this.groupBoxTaskDetails.Controls.Add(this.label19);
			this.groupBoxTaskDetails.Controls.Add(this.comboBoxCompletedBy);
			this.groupBoxTaskDetails.Controls.Add(this.label17);
			this.groupBoxTaskDetails.Controls.Add(this.TextBoxKey);
			this.groupBoxTaskDetails.Controls.Add(this.label16);
			this.groupBoxTaskDetails.Controls.Add(this.dateTimePickerCompletion);
			this.groupBoxTaskDetails.Controls.Add(this.label15);
			this.groupBoxTaskDetails.Controls.Add(this.textBoxMilestoneDate);
			this.groupBoxTaskDetails.Controls.Add(this.label3);
			this.groupBoxTaskDetails.Controls.Add(this.comboBoxUsers);
			this.groupBoxTaskDetails.Controls.Add(this.labelRating);
			this.groupBoxTaskDetails.Controls.Add(this.label4);
			this.groupBoxTaskDetails.Controls.Add(this.numericUpDownRating);
			this.groupBoxTaskDetails.Controls.Add(this.label5);
			this.groupBoxTaskDetails.Location = new System.Drawing.Point(6, 1);
			this.groupBoxTaskDetails.Name = "groupBoxTaskDetails";
			this.groupBoxTaskDetails.Size = new System.Drawing.Size(688, 233);
			this.groupBoxTaskDetails.TabIndex = 23;
			this.groupBoxTaskDetails.TabStop = false;
			//
			// dateTimePickerDue
			//
			this.dateTimePickerDue.Location = new System.Drawing.Point(6, 74);
			this.dateTimePickerDue.Name = "dateTimePickerDue";
			this.dateTimePickerDue.Size = new System.Drawing.Size(133, 21);
			this.dateTimePickerDue.TabIndex = 32;
			this.dateTimePickerDue.AfterExitEditMode += new System.EventHandler(this.dateTimePickerDue_AfterExitEditMode);
			//
			// dateTimePickerStart
			//
			this.dateTimePickerStart.Location = new System.Drawing.Point(6, 31);
			this.dateTimePickerStart.Name = "dateTimePickerStart";
			this.dateTimePickerStart.Size = new System.Drawing.Size(133, 21);
			this.dateTimePickerStart.TabIndex = 31;
			this.dateTimePickerStart.AfterExitEditMode += new System.EventHandler(this.dateTimePickerStart_AfterExitEditMode);
			//
			// label18
			//
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(3, 15);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(55, 13);
			this.label18.TabIndex = 29;
			this.label18.Text = "Start Date";
			//
			// comboBoxRecurrenceOptions
			//
			this.comboBoxRecurrenceOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRecurrenceOptions.FormattingEnabled = true;
			this.comboBoxRecurrenceOptions.Items.AddRange(new object[] {
            "Task Completion Date",
            "Task Due Date"});
			this.comboBoxRecurrenceOptions.Location = new System.Drawing.Point(163, 206);
			this.comboBoxRecurrenceOptions.Name = "comboBoxRecurrenceOptions";
			this.comboBoxRecurrenceOptions.Size = new System.Drawing.Size(155, 21);
			this.comboBoxRecurrenceOptions.TabIndex = 28;
			//
			// label20
			//
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(104, 210);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(54, 13);
			this.label20.TabIndex = 27;
			this.label20.Text = "Days from";
			//
			// numericRecurrenceDays
			//
			this.numericRecurrenceDays.Location = new System.Drawing.Point(6, 207);
			this.numericRecurrenceDays.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.numericRecurrenceDays.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericRecurrenceDays.Name = "numericRecurrenceDays";
			this.numericRecurrenceDays.Size = new System.Drawing.Size(93, 20);
			this.numericRecurrenceDays.TabIndex = 26;
			this.numericRecurrenceDays.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			//
			// checkBoxRecurrence
			//
			this.checkBoxRecurrence.AutoSize = true;
			this.checkBoxRecurrence.Location = new System.Drawing.Point(6, 189);
			this.checkBoxRecurrence.Name = "checkBoxRecurrence";
			this.checkBoxRecurrence.Size = new System.Drawing.Size(118, 17);
			this.checkBoxRecurrence.TabIndex = 25;
			this.checkBoxRecurrence.Text = "Enable Recurrence";
			this.checkBoxRecurrence.UseVisualStyleBackColor = true;
			this.checkBoxRecurrence.CheckedChanged += new System.EventHandler(this.checkBoxRecurrence_CheckedChanged);
			//
			// textBoxIndex
			//
			this.textBoxIndex.Location = new System.Drawing.Point(324, 117);
			this.textBoxIndex.Name = "textBoxIndex";
			this.textBoxIndex.Size = new System.Drawing.Size(173, 20);
			this.textBoxIndex.TabIndex = 10;
			this.toolTipMain.SetToolTip(this.textBoxIndex, "A Key or ID to be used to identify the Task.");
			//
			// label22
			//
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(321, 101);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(33, 13);
			this.label22.TabIndex = 24;
			this.label22.Text = "Index";
			//
			// progressBarComplete
			//
			this.progressBarComplete.Location = new System.Drawing.Point(220, 30);
			this.progressBarComplete.Name = "progressBarComplete";
			this.progressBarComplete.Size = new System.Drawing.Size(98, 21);
			this.progressBarComplete.Step = 1;
			this.progressBarComplete.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBarComplete.TabIndex = 4;
			//
			// label21
			//
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(142, 15);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(91, 13);
			this.label21.TabIndex = 2;
			this.label21.Text = "Percent Complete";
			//
			// numericPercentComplete
			//
			this.numericPercentComplete.Location = new System.Drawing.Point(145, 31);
			this.numericPercentComplete.Name = "numericPercentComplete";
			this.numericPercentComplete.Size = new System.Drawing.Size(69, 20);
			this.numericPercentComplete.TabIndex = 2;
			this.toolTipMain.SetToolTip(this.numericPercentComplete, "The percentage completion of the Task.");
			this.numericPercentComplete.ValueChanged += new System.EventHandler(this.numericPercentComplete_ValueChanged);
			this.numericPercentComplete.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericPercentComplete_KeyPress);
			//
			// linkLabelClearAssignment
			//
			this.linkLabelClearAssignment.AutoSize = true;
			this.linkLabelClearAssignment.Location = new System.Drawing.Point(411, 14);
			this.linkLabelClearAssignment.Name = "linkLabelClearAssignment";
			this.linkLabelClearAssignment.Size = new System.Drawing.Size(86, 13);
			this.linkLabelClearAssignment.TabIndex = 3;
			this.linkLabelClearAssignment.TabStop = true;
			this.linkLabelClearAssignment.Text = "clear assignment";
			this.toolTipMain.SetToolTip(this.linkLabelClearAssignment, "Sets the Task so it is not assigned to any User.");
			this.linkLabelClearAssignment.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelClearAssignment_LinkClicked);
			//
			// textBoxMilestone
			//
			this.textBoxMilestone.Location = new System.Drawing.Point(6, 162);
			this.textBoxMilestone.Name = "textBoxMilestone";
			this.textBoxMilestone.ReadOnly = true;
			this.textBoxMilestone.Size = new System.Drawing.Size(312, 20);
			this.textBoxMilestone.TabIndex = 21;
			this.textBoxMilestone.TabStop = false;
			//
			// label19
			//
			this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label19.Location = new System.Drawing.Point(3, 146);
			this.label19.Margin = new System.Windows.Forms.Padding(0);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(75, 13);
			this.label19.TabIndex = 20;
			this.label19.Text = "Milestone";
			//
			// comboBoxCompletedBy
			//
			this.comboBoxCompletedBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCompletedBy.FormattingEnabled = true;
			this.comboBoxCompletedBy.Location = new System.Drawing.Point(145, 74);
			this.comboBoxCompletedBy.Name = "comboBoxCompletedBy";
			this.comboBoxCompletedBy.Size = new System.Drawing.Size(173, 21);
			this.comboBoxCompletedBy.TabIndex = 5;
			this.toolTipMain.SetToolTip(this.comboBoxCompletedBy, "The User who completed the Task.");
			//
			// label17
			//
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(142, 58);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(72, 13);
			this.label17.TabIndex = 10;
			this.label17.Text = "Completed By";
			//
			// TextBoxKey
			//
			this.TextBoxKey.Location = new System.Drawing.Point(324, 162);
			this.TextBoxKey.Name = "TextBoxKey";
			this.TextBoxKey.Size = new System.Drawing.Size(173, 20);
			this.TextBoxKey.TabIndex = 9;
			this.toolTipMain.SetToolTip(this.TextBoxKey, "A Key or ID to be used to identify the Task.");
			//
			// label16
			//
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(321, 146);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(25, 13);
			this.label16.TabIndex = 22;
			this.label16.Text = "Key";
			//
			// dateTimePickerCompletion
			//
			this.dateTimePickerCompletion.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerCompletion.Location = new System.Drawing.Point(145, 117);
			this.dateTimePickerCompletion.Name = "dateTimePickerCompletion";
			this.dateTimePickerCompletion.Size = new System.Drawing.Size(173, 20);
			this.dateTimePickerCompletion.TabIndex = 7;
			this.toolTipMain.SetToolTip(this.dateTimePickerCompletion, "When the Task was completed.");
			//
			// label15
			//
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(142, 101);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(85, 13);
			this.label15.TabIndex = 16;
			this.label15.Text = "Completion Date";
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 58);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(27, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Due";
			//
			// textBoxParentTask
			//
			this.textBoxParentTask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxParentTask.Location = new System.Drawing.Point(12, 109);
			this.textBoxParentTask.Name = "textBoxParentTask";
			this.textBoxParentTask.ReadOnly = true;
			this.textBoxParentTask.Size = new System.Drawing.Size(603, 20);
			this.textBoxParentTask.TabIndex = 4;
			this.textBoxParentTask.TabStop = false;
			this.toolTipMain.SetToolTip(this.textBoxParentTask, "The Task Parent.  Click the Go... button to open the Task.");
			//
			// labelParentName
			//
			this.labelParentName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelParentName.Location = new System.Drawing.Point(9, 93);
			this.labelParentName.Margin = new System.Windows.Forms.Padding(0);
			this.labelParentName.Name = "labelParentName";
			this.labelParentName.Size = new System.Drawing.Size(75, 13);
			this.labelParentName.TabIndex = 21;
			this.labelParentName.Text = "Parent Task";
			//
			// tabControlTaskDetails
			//
			this.tabControlTaskDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControlTaskDetails.Controls.Add(this.tabPageSubTasks);
			this.tabControlTaskDetails.Controls.Add(this.tabPageLinkedTasks);
			this.tabControlTaskDetails.Controls.Add(this.tabPageGeneral);
			this.tabControlTaskDetails.Controls.Add(this.tabPageCostTime);
			this.tabControlTaskDetails.Controls.Add(this.tabPageComments);
			this.tabControlTaskDetails.Controls.Add(this.tabPageAttachments);
			this.tabControlTaskDetails.Location = new System.Drawing.Point(12, 205);
			this.tabControlTaskDetails.Name = "tabControlTaskDetails";
			this.tabControlTaskDetails.SelectedIndex = 0;
			this.tabControlTaskDetails.Size = new System.Drawing.Size(708, 266);
			this.tabControlTaskDetails.TabIndex = 7;
			//
			// tabPageSubTasks
			//
			this.tabPageSubTasks.Controls.Add(this.panelSubTaskView);
			this.tabPageSubTasks.Location = new System.Drawing.Point(4, 22);
			this.tabPageSubTasks.Name = "tabPageSubTasks";
			this.tabPageSubTasks.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSubTasks.Size = new System.Drawing.Size(700, 240);
			this.tabPageSubTasks.TabIndex = 10;
			this.tabPageSubTasks.Text = "Subtasks";
			this.tabPageSubTasks.UseVisualStyleBackColor = true;
			//
			// panelSubTaskView
			//
			this.panelSubTaskView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSubTaskView.Location = new System.Drawing.Point(3, 3);
			this.panelSubTaskView.Name = "panelSubTaskView";
			this.panelSubTaskView.Size = new System.Drawing.Size(694, 234);
			this.panelSubTaskView.TabIndex = 0;
			//
			// tabPageLinkedTasks
			//
			this.tabPageLinkedTasks.Controls.Add(this.panelLinkedTasks);
			this.tabPageLinkedTasks.Location = new System.Drawing.Point(4, 22);
			this.tabPageLinkedTasks.Name = "tabPageLinkedTasks";
			this.tabPageLinkedTasks.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageLinkedTasks.Size = new System.Drawing.Size(700, 240);
			this.tabPageLinkedTasks.TabIndex = 6;
			this.tabPageLinkedTasks.Text = "Linked Tasks";
			this.tabPageLinkedTasks.UseVisualStyleBackColor = true;
			//
			// panelLinkedTasks
			//
			this.panelLinkedTasks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelLinkedTasks.Location = new System.Drawing.Point(3, 3);
			this.panelLinkedTasks.Name = "panelLinkedTasks";
			this.panelLinkedTasks.Size = new System.Drawing.Size(694, 234);
			this.panelLinkedTasks.TabIndex = 0;
			//
			// tabPageGeneral
			//
			this.tabPageGeneral.Controls.Add(this.groupBoxTaskDetails);
			this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageGeneral.Size = new System.Drawing.Size(700, 240);
			this.tabPageGeneral.TabIndex = 0;
			this.tabPageGeneral.Text = "General";
			this.tabPageGeneral.UseVisualStyleBackColor = true;
			//
			// tabPageCostTime
			//
			this.tabPageCostTime.Controls.Add(this.groupBoxTimeCost);
			this.tabPageCostTime.Controls.Add(this.groupBoxEstimates);
			this.tabPageCostTime.Location = new System.Drawing.Point(4, 22);
			this.tabPageCostTime.Name = "tabPageCostTime";
			this.tabPageCostTime.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageCostTime.Size = new System.Drawing.Size(700, 240);
			this.tabPageCostTime.TabIndex = 1;
			this.tabPageCostTime.Text = "Work and Cost";
			this.tabPageCostTime.UseVisualStyleBackColor = true;
			//
			// groupBoxTimeCost
			//
			this.groupBoxTimeCost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.groupBoxTimeCost.Controls.Add(this.label7);
			this.groupBoxTimeCost.Controls.Add(this.textBoxTimeSpent);
			this.groupBoxTimeCost.Controls.Add(this.label8);
			this.groupBoxTimeCost.Controls.Add(this.numericTaskCost);
			this.groupBoxTimeCost.Controls.Add(this.checkBoxOverrideCalculated);
			this.groupBoxTimeCost.Controls.Add(this.linkLabelSeeEvents);
			this.groupBoxTimeCost.Controls.Add(this.buttonClockInOut);
			this.groupBoxTimeCost.Controls.Add(this.label9);
			this.groupBoxTimeCost.Controls.Add(this.textBoxCalculatedCost);
			this.groupBoxTimeCost.Location = new System.Drawing.Point(6, 6);
			this.groupBoxTimeCost.Name = "groupBoxTimeCost";
			this.groupBoxTimeCost.Size = new System.Drawing.Size(225, 218);
			this.groupBoxTimeCost.TabIndex = 20;
			this.groupBoxTimeCost.TabStop = false;
			this.groupBoxTimeCost.Text = "Time and Cost";
			//
			// label7
			//
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(9, 19);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(103, 13);
			this.label7.TabIndex = 0;
			this.label7.Text = "Time Spent on Task";
			//
			// textBoxTimeSpent
			//
			this.textBoxTimeSpent.Location = new System.Drawing.Point(12, 35);
			this.textBoxTimeSpent.Name = "textBoxTimeSpent";
			this.textBoxTimeSpent.ReadOnly = true;
			this.textBoxTimeSpent.Size = new System.Drawing.Size(121, 20);
			this.textBoxTimeSpent.TabIndex = 1;
			this.textBoxTimeSpent.TabStop = false;
			this.toolTipMain.SetToolTip(this.textBoxTimeSpent, "How much time has been spent on the Task.  This is the sum of all clock events on" +
					" the Task.");
			//
			// label8
			//
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(9, 75);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(56, 13);
			this.label8.TabIndex = 2;
			this.label8.Text = "Fixed Cost";
			//
			// numericTaskCost
			//
			this.numericTaskCost.DecimalPlaces = 2;
			this.numericTaskCost.Location = new System.Drawing.Point(12, 91);
			this.numericTaskCost.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
			this.numericTaskCost.Name = "numericTaskCost";
			this.numericTaskCost.Size = new System.Drawing.Size(121, 20);
			this.numericTaskCost.TabIndex = 2;
			this.numericTaskCost.ThousandsSeparator = true;
			this.toolTipMain.SetToolTip(this.numericTaskCost, "Specifies a fixed cost for the Task as opposed to calculating the cost based on c" +
					"lock events.");
			this.numericTaskCost.ValueChanged += new System.EventHandler(this.numericTaskCost_ValueChanged);
			//
			// checkBoxOverrideCalculated
			//
			this.checkBoxOverrideCalculated.AutoSize = true;
			this.checkBoxOverrideCalculated.Location = new System.Drawing.Point(12, 115);
			this.checkBoxOverrideCalculated.Name = "checkBoxOverrideCalculated";
			this.checkBoxOverrideCalculated.Size = new System.Drawing.Size(97, 17);
			this.checkBoxOverrideCalculated.TabIndex = 3;
			this.checkBoxOverrideCalculated.Text = "Use Fixed Cost";
			this.toolTipMain.SetToolTip(this.checkBoxOverrideCalculated, "Use Fixed Cost or not.  Unchecked indicates using Calculated Cost.");
			this.checkBoxOverrideCalculated.UseVisualStyleBackColor = true;
			//
			// linkLabelSeeEvents
			//
			this.linkLabelSeeEvents.AutoSize = true;
			this.linkLabelSeeEvents.Location = new System.Drawing.Point(9, 58);
			this.linkLabelSeeEvents.Name = "linkLabelSeeEvents";
			this.linkLabelSeeEvents.Size = new System.Drawing.Size(81, 13);
			this.linkLabelSeeEvents.TabIndex = 1;
			this.linkLabelSeeEvents.TabStop = true;
			this.linkLabelSeeEvents.Text = "Manage Time...";
			this.toolTipMain.SetToolTip(this.linkLabelSeeEvents, "Opens the clock history for the Task.");
			this.linkLabelSeeEvents.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSeeEvents_LinkClicked);
			//
			// buttonClockInOut
			//
			this.buttonClockInOut.Image = global::ProjectManagerUI.Properties.Resources.clockOut;
			this.buttonClockInOut.Location = new System.Drawing.Point(139, 33);
			this.buttonClockInOut.Name = "buttonClockInOut";
			this.buttonClockInOut.Size = new System.Drawing.Size(27, 23);
			this.buttonClockInOut.TabIndex = 0;
			this.toolTipMain.SetToolTip(this.buttonClockInOut, "Click to Clock In or Out of the Task.");
			this.buttonClockInOut.UseVisualStyleBackColor = true;
			this.buttonClockInOut.Click += new System.EventHandler(this.buttonClockInOut_Click);
			//
			// label9
			//
			this.label9.AutoSize = true;
			this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label9.Location = new System.Drawing.Point(136, 75);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(81, 13);
			this.label9.TabIndex = 7;
			this.label9.Text = "Calculated Cost";
			//
			// textBoxCalculatedCost
			//
			this.textBoxCalculatedCost.Location = new System.Drawing.Point(139, 90);
			this.textBoxCalculatedCost.Name = "textBoxCalculatedCost";
			this.textBoxCalculatedCost.ReadOnly = true;
			this.textBoxCalculatedCost.Size = new System.Drawing.Size(78, 20);
			this.textBoxCalculatedCost.TabIndex = 8;
			this.textBoxCalculatedCost.TabStop = false;
			//
			// groupBoxEstimates
			//
			this.groupBoxEstimates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.groupBoxEstimates.Controls.Add(this.checkBoxUseManual);
			this.groupBoxEstimates.Controls.Add(this.label14);
			this.groupBoxEstimates.Controls.Add(this.numericManMinutes);
			this.groupBoxEstimates.Controls.Add(this.label13);
			this.groupBoxEstimates.Controls.Add(this.numericManHours);
			this.groupBoxEstimates.Controls.Add(this.label12);
			this.groupBoxEstimates.Controls.Add(this.label11);
			this.groupBoxEstimates.Controls.Add(this.numericManDays);
			this.groupBoxEstimates.Controls.Add(this.comboBoxComplexity);
			this.groupBoxEstimates.Controls.Add(this.label10);
			this.groupBoxEstimates.Location = new System.Drawing.Point(237, 6);
			this.groupBoxEstimates.Name = "groupBoxEstimates";
			this.groupBoxEstimates.Size = new System.Drawing.Size(230, 218);
			this.groupBoxEstimates.TabIndex = 21;
			this.groupBoxEstimates.TabStop = false;
			this.groupBoxEstimates.Text = "Estimates";
			//
			// checkBoxUseManual
			//
			this.checkBoxUseManual.AutoSize = true;
			this.checkBoxUseManual.Location = new System.Drawing.Point(9, 115);
			this.checkBoxUseManual.Name = "checkBoxUseManual";
			this.checkBoxUseManual.Size = new System.Drawing.Size(134, 17);
			this.checkBoxUseManual.TabIndex = 4;
			this.checkBoxUseManual.Text = "Use Manual Estimation";
			this.toolTipMain.SetToolTip(this.checkBoxUseManual, "Use Manual Estimation instead of Estimation by Complexity.  Allows entering an ex" +
					"act estimation.");
			this.checkBoxUseManual.UseVisualStyleBackColor = true;
			//
			// label14
			//
			this.label14.AutoSize = true;
			this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label14.Location = new System.Drawing.Point(130, 75);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(44, 13);
			this.label14.TabIndex = 27;
			this.label14.Text = "Minutes";
			//
			// numericManMinutes
			//
			this.numericManMinutes.Location = new System.Drawing.Point(133, 90);
			this.numericManMinutes.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
			this.numericManMinutes.Name = "numericManMinutes";
			this.numericManMinutes.Size = new System.Drawing.Size(56, 20);
			this.numericManMinutes.TabIndex = 3;
			this.numericManMinutes.ValueChanged += new System.EventHandler(this.numericManDays_ValueChanged);
			//
			// label13
			//
			this.label13.AutoSize = true;
			this.label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label13.Location = new System.Drawing.Point(68, 75);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(35, 13);
			this.label13.TabIndex = 25;
			this.label13.Text = "Hours";
			//
			// numericManHours
			//
			this.numericManHours.Location = new System.Drawing.Point(71, 90);
			this.numericManHours.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
			this.numericManHours.Name = "numericManHours";
			this.numericManHours.Size = new System.Drawing.Size(56, 20);
			this.numericManHours.TabIndex = 2;
			this.numericManHours.ValueChanged += new System.EventHandler(this.numericManDays_ValueChanged);
			//
			// label12
			//
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(6, 75);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(31, 13);
			this.label12.TabIndex = 23;
			this.label12.Text = "Days";
			//
			// label11
			//
			this.label11.AutoSize = true;
			this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label11.Location = new System.Drawing.Point(6, 59);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(93, 13);
			this.label11.TabIndex = 22;
			this.label11.Text = "Manual Estimation";
			//
			// numericManDays
			//
			this.numericManDays.Location = new System.Drawing.Point(9, 90);
			this.numericManDays.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
			this.numericManDays.Name = "numericManDays";
			this.numericManDays.Size = new System.Drawing.Size(56, 20);
			this.numericManDays.TabIndex = 1;
			this.numericManDays.ValueChanged += new System.EventHandler(this.numericManDays_ValueChanged);
			//
			// comboBoxComplexity
			//
			this.comboBoxComplexity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxComplexity.FormattingEnabled = true;
			this.helpProvider1.SetHelpString(this.comboBoxComplexity, "");
			this.comboBoxComplexity.Location = new System.Drawing.Point(9, 34);
			this.comboBoxComplexity.Name = "comboBoxComplexity";
			this.helpProvider1.SetShowHelp(this.comboBoxComplexity, true);
			this.comboBoxComplexity.Size = new System.Drawing.Size(180, 21);
			this.comboBoxComplexity.TabIndex = 0;
			this.toolTipMain.SetToolTip(this.comboBoxComplexity, "A quick estimation of the complexity and time to spend on a Task.");
			//
			// label10
			//
			this.label10.AutoSize = true;
			this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label10.Location = new System.Drawing.Point(6, 19);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(122, 13);
			this.label10.TabIndex = 20;
			this.label10.Text = "Estimation by Complexity";
			//
			// tabPageComments
			//
			this.tabPageComments.Controls.Add(this.userControlCommentsListFormTask);
			this.tabPageComments.Location = new System.Drawing.Point(4, 22);
			this.tabPageComments.Name = "tabPageComments";
			this.tabPageComments.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageComments.Size = new System.Drawing.Size(700, 240);
			this.tabPageComments.TabIndex = 9;
			this.tabPageComments.Text = "Comments";
			this.tabPageComments.UseVisualStyleBackColor = true;
			//
			// userControlCommentsListFormTask
			//
			this.userControlCommentsListFormTask.Commentable = null;
			this.userControlCommentsListFormTask.Dock = System.Windows.Forms.DockStyle.Fill;
			this.userControlCommentsListFormTask.Location = new System.Drawing.Point(3, 3);
			this.userControlCommentsListFormTask.Manager = null;
			this.userControlCommentsListFormTask.Mode = ProjectLib.EditModeType.Edit;
			this.userControlCommentsListFormTask.Name = "userControlCommentsListFormTask";
			this.userControlCommentsListFormTask.Size = new System.Drawing.Size(694, 234);
			this.userControlCommentsListFormTask.TabIndex = 0;
			//
			// tabPageAttachments
			//
			this.tabPageAttachments.Controls.Add(this.userControlAttachmentListTask);
			this.tabPageAttachments.Location = new System.Drawing.Point(4, 22);
			this.tabPageAttachments.Name = "tabPageAttachments";
			this.tabPageAttachments.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageAttachments.Size = new System.Drawing.Size(700, 240);
			this.tabPageAttachments.TabIndex = 7;
			this.tabPageAttachments.Text = "Attachments";
			this.tabPageAttachments.UseVisualStyleBackColor = true;
			//
			// userControlAttachmentListTask
			//
			this.userControlAttachmentListTask.Attachable = null;
			this.userControlAttachmentListTask.Dock = System.Windows.Forms.DockStyle.Fill;
			this.userControlAttachmentListTask.Location = new System.Drawing.Point(3, 3);
			this.userControlAttachmentListTask.Mode = ProjectLib.EditModeType.Edit;
			this.userControlAttachmentListTask.Name = "userControlAttachmentListTask";
			this.userControlAttachmentListTask.Size = new System.Drawing.Size(694, 234);
			this.userControlAttachmentListTask.TabIndex = 0;
			//
			// label1
			//
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(9, 5);
			this.label1.Margin = new System.Windows.Forms.Padding(0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(46, 18);
			this.label1.TabIndex = 20;
			this.label1.Text = "Task";
			//
			// buttonChangeParent
			//
			this.buttonChangeParent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonChangeParent.Location = new System.Drawing.Point(621, 106);
			this.buttonChangeParent.Name = "buttonChangeParent";
			this.buttonChangeParent.Size = new System.Drawing.Size(99, 23);
			this.buttonChangeParent.TabIndex = 22;
			this.buttonChangeParent.Text = "Change";
			this.toolTipMain.SetToolTip(this.buttonChangeParent, "Changes the Parent of this Task.");
			this.buttonChangeParent.UseVisualStyleBackColor = true;
			this.buttonChangeParent.Click += new System.EventHandler(this.buttonChangeParent_Click);
			//
			// linkLabelGoToParent
			//
			this.linkLabelGoToParent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkLabelGoToParent.AutoSize = true;
			this.linkLabelGoToParent.Location = new System.Drawing.Point(548, 93);
			this.linkLabelGoToParent.Name = "linkLabelGoToParent";
			this.linkLabelGoToParent.Size = new System.Drawing.Size(67, 13);
			this.linkLabelGoToParent.TabIndex = 23;
			this.linkLabelGoToParent.TabStop = true;
			this.linkLabelGoToParent.Text = "Go to Parent";
			this.linkLabelGoToParent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGoToParent_LinkClicked);
			//
			// linkLabelPopupNotes
			//
			this.linkLabelPopupNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkLabelPopupNotes.AutoSize = true;
			this.linkLabelPopupNotes.Location = new System.Drawing.Point(683, 136);
			this.linkLabelPopupNotes.Name = "linkLabelPopupNotes";
			this.linkLabelPopupNotes.Size = new System.Drawing.Size(37, 13);
			this.linkLabelPopupNotes.TabIndex = 24;
			this.linkLabelPopupNotes.TabStop = true;
			this.linkLabelPopupNotes.Text = "popup";
			this.linkLabelPopupNotes.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelPopupNotes_LinkClicked);
			//
			// FormTask
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(732, 512);
			this.Controls.Add(this.linkLabelPopupNotes);
			this.Controls.Add(this.linkLabelGoToParent);
			this.Controls.Add(this.buttonChangeParent);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBoxParentTask);
			this.Controls.Add(this.tabControlTaskDetails);
			this.Controls.Add(this.checkBoxCompleted);
			this.Controls.Add(this.buttonEditLabels);
			this.Controls.Add(this.labelParentName);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.labelLabels);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBoxNotes);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.DoubleBuffered = true;
			this.HelpButton = true;
			this.helpProvider1.SetHelpKeyword(this, "40");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(740, 546);
			this.Name = "FormTask";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Task";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormTask_FormClosed);
			this.Shown += new System.EventHandler(this.FormTask_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTask_FormClosing);
			this.Load += new System.EventHandler(this.FormTask_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRating)).EndInit();
			this.groupBoxTaskDetails.ResumeLayout(false);
			this.groupBoxTaskDetails.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dateTimePickerDue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateTimePickerStart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericRecurrenceDays)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericPercentComplete)).EndInit();
			this.tabControlTaskDetails.ResumeLayout(false);
			this.tabPageSubTasks.ResumeLayout(false);
			this.tabPageLinkedTasks.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.tabPageCostTime.ResumeLayout(false);
			this.groupBoxTimeCost.ResumeLayout(false);
			this.groupBoxTimeCost.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericTaskCost)).EndInit();
			this.groupBoxEstimates.ResumeLayout(false);
			this.groupBoxEstimates.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericManMinutes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericManHours)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericManDays)).EndInit();
			this.tabPageComments.ResumeLayout(false);
			this.tabPageAttachments.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		public System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox textBoxNotes;
		public System.Windows.Forms.CheckBox checkBoxCompleted;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.ComboBox comboBoxUsers;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.TextBox textBoxMilestoneDate;
		private System.Windows.Forms.Label labelRating;
		public System.Windows.Forms.NumericUpDown numericUpDownRating;
		private System.Windows.Forms.Label labelLabels;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button buttonEditLabels;
		private System.Windows.Forms.GroupBox groupBoxTaskDetails;
		private System.Windows.Forms.TabControl tabControlTaskDetails;
		private System.Windows.Forms.TabPage tabPageGeneral;
		private System.Windows.Forms.TabPage tabPageCostTime;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.NumericUpDown numericTaskCost;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox textBoxTimeSpent;
		private System.Windows.Forms.LinkLabel linkLabelSeeEvents;
		private System.Windows.Forms.Button buttonClockInOut;
		public System.Windows.Forms.CheckBox checkBoxOverrideCalculated;
		private System.Windows.Forms.TextBox textBoxCalculatedCost;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		public System.Windows.Forms.ComboBox comboBoxComplexity;
		private System.Windows.Forms.GroupBox groupBoxEstimates;
		private System.Windows.Forms.GroupBox groupBoxTimeCost;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		public System.Windows.Forms.NumericUpDown numericManDays;
		public System.Windows.Forms.CheckBox checkBoxUseManual;
		public System.Windows.Forms.NumericUpDown numericManMinutes;
		public System.Windows.Forms.NumericUpDown numericManHours;
		public System.Windows.Forms.DateTimePicker dateTimePickerCompletion;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		public System.Windows.Forms.TextBox TextBoxKey;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.ComboBox comboBoxCompletedBy;
		private System.Windows.Forms.TabPage tabPageLinkedTasks;
		private System.Windows.Forms.TabPage tabPageAttachments;
		private ProjectLib.Label _filter = null;
		private System.Windows.Forms.TabPage tabPageComments;
		private System.Windows.Forms.TabPage tabPageSubTasks;
		private bool _subTask = false;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelParentName;
		public System.Windows.Forms.TextBox textBoxParentTask;
		public System.Windows.Forms.TextBox textBoxMilestone;
		private System.Windows.Forms.Label label19;
		private ProjectLib.ITaskLister _lister = null;
		private System.Windows.Forms.LinkLabel linkLabelClearAssignment;
		private System.Windows.Forms.NumericUpDown numericPercentComplete;
		private System.Windows.Forms.ProgressBar progressBarComplete;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label3;
		private object _collection = null;
		private System.Windows.Forms.ToolTip toolTipMain;
		private System.Windows.Forms.Button buttonChangeParent;
		private System.Windows.Forms.LinkLabel linkLabelGoToParent;
		private System.Windows.Forms.LinkLabel linkLabelPopupNotes;
		private bool _hideCompletedTasks = false;
		private bool _relocated = false;
		public System.Windows.Forms.TextBox textBoxIndex;
		private System.Windows.Forms.Label label22;
		private UserControlAttachmentList userControlAttachmentListTask;
		private UserControlCommentsList userControlCommentsListFormTask;
		private System.Windows.Forms.ComboBox comboBoxRecurrenceOptions;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.NumericUpDown numericRecurrenceDays;
		private System.Windows.Forms.CheckBox checkBoxRecurrence;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Panel panelSubTaskView;
		private System.Windows.Forms.Panel panelLinkedTasks;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimePickerStart;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimePickerDue;
		private bool _new = false;
	}
}
