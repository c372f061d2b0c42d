namespace ProjectManagerUI
{
	partial class FormAddProjectWizard
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.panelStart = new System.Windows.Forms.Panel();
			this.panelMission = new System.Windows.Forms.Panel();
			this.panelMilestone = new System.Windows.Forms.Panel();
			this.panelTask = new System.Windows.Forms.Panel();
			this.labelStart = new System.Windows.Forms.Label();
			this.radioButtonNew = new System.Windows.Forms.RadioButton();
			this.radioButtonOpen = new System.Windows.Forms.RadioButton();
			this.textBoxFile = new System.Windows.Forms.TextBox();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.labelMission = new System.Windows.Forms.Label();
			this.textBoxMission = new System.Windows.Forms.TextBox();
			this.labelMilestone = new System.Windows.Forms.Label();
			this.labelMilestoneName = new System.Windows.Forms.Label();
			this.textBoxMilestoneName = new System.Windows.Forms.TextBox();
			this.labelMilestoneDue = new System.Windows.Forms.Label();
			this.dateTimePickerMilestoneDue = new System.Windows.Forms.DateTimePicker();
			this.labelTask = new System.Windows.Forms.Label();
			this.labelTaskName = new System.Windows.Forms.Label();
			this.textBoxTaskName = new System.Windows.Forms.TextBox();
			this.labelTaskDue = new System.Windows.Forms.Label();
			this.dateTimePickerTaskDue = new System.Windows.Forms.DateTimePicker();
			this.labelTaskNotes = new System.Windows.Forms.Label();
			this.textBoxTaskNotes = new System.Windows.Forms.TextBox();
			this.buttonBack = new System.Windows.Forms.Button();
			this.buttonNext = new System.Windows.Forms.Button();
			this.buttonFinish = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.panelStart.SuspendLayout();
			this.panelMission.SuspendLayout();
			this.panelMilestone.SuspendLayout();
			this.panelTask.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelStart
			// 
			this.panelStart.Controls.Add( this.labelStart );
			this.panelStart.Controls.Add( this.radioButtonNew );
			this.panelStart.Controls.Add( this.radioButtonOpen );
			this.panelStart.Controls.Add( this.textBoxFile );
			this.panelStart.Controls.Add( this.buttonBrowse );
			this.panelStart.Location = new System.Drawing.Point( 12, 12 );
			this.panelStart.Size = new System.Drawing.Size( 440, 230 );
			this.panelStart.TabIndex = 0;
			this.panelStart.Name = "panelStart";
			// 
			// panelMission
			// 
			this.panelMission.Controls.Add( this.labelMission );
			this.panelMission.Controls.Add( this.textBoxMission );
			this.panelMission.Location = new System.Drawing.Point( 12, 12 );
			this.panelMission.Size = new System.Drawing.Size( 440, 230 );
			this.panelMission.TabIndex = 1;
			this.panelMission.Name = "panelMission";
			// 
			// panelMilestone
			// 
			this.panelMilestone.Controls.Add( this.labelMilestone );
			this.panelMilestone.Controls.Add( this.labelMilestoneName );
			this.panelMilestone.Controls.Add( this.textBoxMilestoneName );
			this.panelMilestone.Controls.Add( this.labelMilestoneDue );
			this.panelMilestone.Controls.Add( this.dateTimePickerMilestoneDue );
			this.panelMilestone.Location = new System.Drawing.Point( 12, 12 );
			this.panelMilestone.Size = new System.Drawing.Size( 440, 230 );
			this.panelMilestone.TabIndex = 2;
			this.panelMilestone.Name = "panelMilestone";
			// 
			// panelTask
			// 
			this.panelTask.Controls.Add( this.labelTask );
			this.panelTask.Controls.Add( this.labelTaskName );
			this.panelTask.Controls.Add( this.textBoxTaskName );
			this.panelTask.Controls.Add( this.labelTaskDue );
			this.panelTask.Controls.Add( this.dateTimePickerTaskDue );
			this.panelTask.Controls.Add( this.labelTaskNotes );
			this.panelTask.Controls.Add( this.textBoxTaskNotes );
			this.panelTask.Location = new System.Drawing.Point( 12, 12 );
			this.panelTask.Size = new System.Drawing.Size( 440, 230 );
			this.panelTask.TabIndex = 3;
			this.panelTask.Name = "panelTask";
			// 
			// labelStart
			// 
			this.labelStart.Location = new System.Drawing.Point( 0, 0 );
			this.labelStart.Size = new System.Drawing.Size( 440, 40 );
			this.labelStart.Text = "This wizard starts a new project file, or opens an existing one.";
			this.labelStart.Name = "labelStart";
			// 
			// radioButtonNew
			// 
			this.radioButtonNew.AutoSize = true;
			this.radioButtonNew.Checked = true;
			this.radioButtonNew.Location = new System.Drawing.Point( 0, 50 );
			this.radioButtonNew.TabIndex = 0;
			this.radioButtonNew.TabStop = true;
			this.radioButtonNew.Text = "Create a new project file";
			this.radioButtonNew.UseVisualStyleBackColor = true;
			this.radioButtonNew.Name = "radioButtonNew";
			this.radioButtonNew.CheckedChanged += new System.EventHandler( this.radioButton_CheckedChanged );
			// 
			// radioButtonOpen
			// 
			this.radioButtonOpen.AutoSize = true;
			this.radioButtonOpen.Location = new System.Drawing.Point( 0, 80 );
			this.radioButtonOpen.TabIndex = 1;
			this.radioButtonOpen.Text = "Open an existing project file";
			this.radioButtonOpen.UseVisualStyleBackColor = true;
			this.radioButtonOpen.Name = "radioButtonOpen";
			this.radioButtonOpen.CheckedChanged += new System.EventHandler( this.radioButton_CheckedChanged );
			// 
			// textBoxFile
			// 
			this.textBoxFile.Location = new System.Drawing.Point( 20, 108 );
			this.textBoxFile.Size = new System.Drawing.Size( 330, 20 );
			this.textBoxFile.TabIndex = 2;
			this.textBoxFile.Name = "textBoxFile";
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Location = new System.Drawing.Point( 356, 106 );
			this.buttonBrowse.Size = new System.Drawing.Size( 75, 23 );
			this.buttonBrowse.TabIndex = 3;
			this.buttonBrowse.Text = "Browse...";
			this.buttonBrowse.UseVisualStyleBackColor = true;
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Click += new System.EventHandler( this.buttonBrowse_Click );
			// 
			// labelMission
			// 
			this.labelMission.Location = new System.Drawing.Point( 0, 0 );
			this.labelMission.Size = new System.Drawing.Size( 440, 30 );
			this.labelMission.Text = "The mission statement of the project:";
			this.labelMission.Name = "labelMission";
			// 
			// textBoxMission
			// 
			this.textBoxMission.AcceptsReturn = true;
			this.textBoxMission.Location = new System.Drawing.Point( 0, 34 );
			this.textBoxMission.Multiline = true;
			this.textBoxMission.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxMission.Size = new System.Drawing.Size( 440, 190 );
			this.textBoxMission.TabIndex = 0;
			this.textBoxMission.Name = "textBoxMission";
			// 
			// labelMilestone
			// 
			this.labelMilestone.Location = new System.Drawing.Point( 0, 0 );
			this.labelMilestone.Size = new System.Drawing.Size( 440, 30 );
			this.labelMilestone.Text = "The first milestone of the project (leave the name empty for none):";
			this.labelMilestone.Name = "labelMilestone";
			// 
			// labelMilestoneName
			// 
			this.labelMilestoneName.AutoSize = true;
			this.labelMilestoneName.Location = new System.Drawing.Point( 0, 40 );
			this.labelMilestoneName.Text = "Name:";
			this.labelMilestoneName.Name = "labelMilestoneName";
			// 
			// textBoxMilestoneName
			// 
			this.textBoxMilestoneName.Location = new System.Drawing.Point( 80, 37 );
			this.textBoxMilestoneName.Size = new System.Drawing.Size( 360, 20 );
			this.textBoxMilestoneName.TabIndex = 0;
			this.textBoxMilestoneName.Name = "textBoxMilestoneName";
			// 
			// labelMilestoneDue
			// 
			this.labelMilestoneDue.AutoSize = true;
			this.labelMilestoneDue.Location = new System.Drawing.Point( 0, 68 );
			this.labelMilestoneDue.Text = "Due:";
			this.labelMilestoneDue.Name = "labelMilestoneDue";
			// 
			// dateTimePickerMilestoneDue
			// 
			this.dateTimePickerMilestoneDue.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerMilestoneDue.Location = new System.Drawing.Point( 80, 65 );
			this.dateTimePickerMilestoneDue.Size = new System.Drawing.Size( 120, 20 );
			this.dateTimePickerMilestoneDue.TabIndex = 1;
			this.dateTimePickerMilestoneDue.Name = "dateTimePickerMilestoneDue";
			// 
			// labelTask
			// 
			this.labelTask.Location = new System.Drawing.Point( 0, 0 );
			this.labelTask.Size = new System.Drawing.Size( 440, 30 );
			this.labelTask.Text = "The first task of the milestone (leave the name empty for none):";
			this.labelTask.Name = "labelTask";
			// 
			// labelTaskName
			// 
			this.labelTaskName.AutoSize = true;
			this.labelTaskName.Location = new System.Drawing.Point( 0, 40 );
			this.labelTaskName.Text = "Name:";
			this.labelTaskName.Name = "labelTaskName";
			// 
			// textBoxTaskName
			// 
			this.textBoxTaskName.Location = new System.Drawing.Point( 80, 37 );
			this.textBoxTaskName.Size = new System.Drawing.Size( 360, 20 );
			this.textBoxTaskName.TabIndex = 0;
			this.textBoxTaskName.Name = "textBoxTaskName";
			// 
			// labelTaskDue
			// 
			this.labelTaskDue.AutoSize = true;
			this.labelTaskDue.Location = new System.Drawing.Point( 0, 68 );
			this.labelTaskDue.Text = "Due:";
			this.labelTaskDue.Name = "labelTaskDue";
			// 
			// dateTimePickerTaskDue
			// 
			this.dateTimePickerTaskDue.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerTaskDue.Location = new System.Drawing.Point( 80, 65 );
			this.dateTimePickerTaskDue.Size = new System.Drawing.Size( 120, 20 );
			this.dateTimePickerTaskDue.TabIndex = 1;
			this.dateTimePickerTaskDue.Name = "dateTimePickerTaskDue";
			// 
			// labelTaskNotes
			// 
			this.labelTaskNotes.AutoSize = true;
			this.labelTaskNotes.Location = new System.Drawing.Point( 0, 96 );
			this.labelTaskNotes.Text = "Notes:";
			this.labelTaskNotes.Name = "labelTaskNotes";
			// 
			// textBoxTaskNotes
			// 
			this.textBoxTaskNotes.AcceptsReturn = true;
			this.textBoxTaskNotes.Location = new System.Drawing.Point( 80, 93 );
			this.textBoxTaskNotes.Multiline = true;
			this.textBoxTaskNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxTaskNotes.Size = new System.Drawing.Size( 360, 130 );
			this.textBoxTaskNotes.TabIndex = 2;
			this.textBoxTaskNotes.Name = "textBoxTaskNotes";
			// 
			// buttonBack
			// 
			this.buttonBack.Location = new System.Drawing.Point( 134, 252 );
			this.buttonBack.Size = new System.Drawing.Size( 75, 23 );
			this.buttonBack.TabIndex = 4;
			this.buttonBack.Text = "< Back";
			this.buttonBack.UseVisualStyleBackColor = true;
			this.buttonBack.Name = "buttonBack";
			this.buttonBack.Click += new System.EventHandler( this.buttonBack_Click );
			// 
			// buttonNext
			// 
			this.buttonNext.Location = new System.Drawing.Point( 215, 252 );
			this.buttonNext.Size = new System.Drawing.Size( 75, 23 );
			this.buttonNext.TabIndex = 5;
			this.buttonNext.Text = "Next >";
			this.buttonNext.UseVisualStyleBackColor = true;
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Click += new System.EventHandler( this.buttonNext_Click );
			// 
			// buttonFinish
			// 
			this.buttonFinish.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonFinish.Location = new System.Drawing.Point( 296, 252 );
			this.buttonFinish.Size = new System.Drawing.Size( 75, 23 );
			this.buttonFinish.TabIndex = 6;
			this.buttonFinish.Text = "Finish";
			this.buttonFinish.UseVisualStyleBackColor = true;
			this.buttonFinish.Name = "buttonFinish";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point( 377, 252 );
			this.buttonCancel.Size = new System.Drawing.Size( 75, 23 );
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Name = "buttonCancel";
			// 
			// FormAddProjectWizard
			// 
			this.AcceptButton = this.buttonNext;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size( 464, 287 );
			this.Controls.Add( this.panelStart );
			this.Controls.Add( this.panelMission );
			this.Controls.Add( this.panelMilestone );
			this.Controls.Add( this.panelTask );
			this.Controls.Add( this.buttonBack );
			this.Controls.Add( this.buttonNext );
			this.Controls.Add( this.buttonFinish );
			this.Controls.Add( this.buttonCancel );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAddProjectWizard";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Project File Wizard";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FormAddProjectWizard_FormClosing );
			this.panelStart.ResumeLayout( false );
			this.panelStart.PerformLayout();
			this.panelMission.ResumeLayout( false );
			this.panelMission.PerformLayout();
			this.panelMilestone.ResumeLayout( false );
			this.panelMilestone.PerformLayout();
			this.panelTask.ResumeLayout( false );
			this.panelTask.PerformLayout();
			this.ResumeLayout( false );
		}

		#endregion

		private System.Windows.Forms.Panel panelStart;
		private System.Windows.Forms.Panel panelMission;
		private System.Windows.Forms.Panel panelMilestone;
		private System.Windows.Forms.Panel panelTask;
		private System.Windows.Forms.Label labelStart;
		private System.Windows.Forms.RadioButton radioButtonNew;
		private System.Windows.Forms.RadioButton radioButtonOpen;
		private System.Windows.Forms.TextBox textBoxFile;
		private System.Windows.Forms.Button buttonBrowse;
		private System.Windows.Forms.Label labelMission;
		private System.Windows.Forms.TextBox textBoxMission;
		private System.Windows.Forms.Label labelMilestone;
		private System.Windows.Forms.Label labelMilestoneName;
		private System.Windows.Forms.TextBox textBoxMilestoneName;
		private System.Windows.Forms.Label labelMilestoneDue;
		private System.Windows.Forms.DateTimePicker dateTimePickerMilestoneDue;
		private System.Windows.Forms.Label labelTask;
		private System.Windows.Forms.Label labelTaskName;
		private System.Windows.Forms.TextBox textBoxTaskName;
		private System.Windows.Forms.Label labelTaskDue;
		private System.Windows.Forms.DateTimePicker dateTimePickerTaskDue;
		private System.Windows.Forms.Label labelTaskNotes;
		private System.Windows.Forms.TextBox textBoxTaskNotes;
		private System.Windows.Forms.Button buttonBack;
		private System.Windows.Forms.Button buttonNext;
		private System.Windows.Forms.Button buttonFinish;
		private System.Windows.Forms.Button buttonCancel;
	}
}
