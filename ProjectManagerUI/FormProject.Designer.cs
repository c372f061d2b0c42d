namespace ProjectManagerUI
{
	partial class FormProject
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
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelCode = new System.Windows.Forms.Label();
			this.textBoxCode = new System.Windows.Forms.TextBox();
			this.labelPriority = new System.Windows.Forms.Label();
			this.numericPriority = new System.Windows.Forms.NumericUpDown();
			this.labelStart = new System.Windows.Forms.Label();
			this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
			this.labelFinish = new System.Windows.Forms.Label();
			this.dateTimePickerFinish = new System.Windows.Forms.DateTimePicker();
			this.labelOwner = new System.Windows.Forms.Label();
			this.comboBoxOwner = new System.Windows.Forms.ComboBox();
			this.checkBoxArchived = new System.Windows.Forms.CheckBox();
			this.labelMission = new System.Windows.Forms.Label();
			this.textBoxMission = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			( (System.ComponentModel.ISupportInitialize)( this.numericPriority ) ).BeginInit();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point( 12, 15 );
			this.labelName.Name = "labelName";
			this.labelName.TabIndex = 0;
			this.labelName.Text = "Name:";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point( 100, 12 );
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size( 308, 20 );
			this.textBoxName.TabIndex = 1;
			// 
			// labelCode
			// 
			this.labelCode.AutoSize = true;
			this.labelCode.Location = new System.Drawing.Point( 12, 43 );
			this.labelCode.Name = "labelCode";
			this.labelCode.TabIndex = 2;
			this.labelCode.Text = "Code:";
			// 
			// textBoxCode
			// 
			this.textBoxCode.Location = new System.Drawing.Point( 100, 40 );
			this.textBoxCode.Name = "textBoxCode";
			this.textBoxCode.Size = new System.Drawing.Size( 308, 20 );
			this.textBoxCode.TabIndex = 3;
			// 
			// labelPriority
			// 
			this.labelPriority.AutoSize = true;
			this.labelPriority.Location = new System.Drawing.Point( 12, 71 );
			this.labelPriority.Name = "labelPriority";
			this.labelPriority.TabIndex = 4;
			this.labelPriority.Text = "Priority:";
			// 
			// numericPriority
			// 
			this.numericPriority.Maximum = new decimal( new int[] { 1000, 0, 0, 0 } );
			this.numericPriority.Location = new System.Drawing.Point( 100, 68 );
			this.numericPriority.Name = "numericPriority";
			this.numericPriority.Size = new System.Drawing.Size( 80, 20 );
			this.numericPriority.TabIndex = 5;
			// 
			// labelStart
			// 
			this.labelStart.AutoSize = true;
			this.labelStart.Location = new System.Drawing.Point( 12, 99 );
			this.labelStart.Name = "labelStart";
			this.labelStart.TabIndex = 6;
			this.labelStart.Text = "Start:";
			// 
			// dateTimePickerStart
			// 
			this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerStart.Location = new System.Drawing.Point( 100, 96 );
			this.dateTimePickerStart.Name = "dateTimePickerStart";
			this.dateTimePickerStart.Size = new System.Drawing.Size( 120, 20 );
			this.dateTimePickerStart.TabIndex = 7;
			// 
			// labelFinish
			// 
			this.labelFinish.AutoSize = true;
			this.labelFinish.Location = new System.Drawing.Point( 12, 127 );
			this.labelFinish.Name = "labelFinish";
			this.labelFinish.TabIndex = 8;
			this.labelFinish.Text = "Finish:";
			// 
			// dateTimePickerFinish
			// 
			this.dateTimePickerFinish.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerFinish.Location = new System.Drawing.Point( 100, 124 );
			this.dateTimePickerFinish.Name = "dateTimePickerFinish";
			this.dateTimePickerFinish.Size = new System.Drawing.Size( 120, 20 );
			this.dateTimePickerFinish.TabIndex = 9;
			// 
			// labelOwner
			// 
			this.labelOwner.AutoSize = true;
			this.labelOwner.Location = new System.Drawing.Point( 12, 155 );
			this.labelOwner.Name = "labelOwner";
			this.labelOwner.TabIndex = 10;
			this.labelOwner.Text = "Owner:";
			// 
			// comboBoxOwner
			// 
			this.comboBoxOwner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxOwner.Location = new System.Drawing.Point( 100, 152 );
			this.comboBoxOwner.Name = "comboBoxOwner";
			this.comboBoxOwner.Size = new System.Drawing.Size( 308, 21 );
			this.comboBoxOwner.TabIndex = 11;
			// 
			// checkBoxArchived
			// 
			this.checkBoxArchived.AutoSize = true;
			this.checkBoxArchived.Text = "Archived";
			this.checkBoxArchived.UseVisualStyleBackColor = true;
			this.checkBoxArchived.Location = new System.Drawing.Point( 100, 181 );
			this.checkBoxArchived.Name = "checkBoxArchived";
			this.checkBoxArchived.Size = new System.Drawing.Size( 308, 17 );
			this.checkBoxArchived.TabIndex = 12;
			// 
			// labelMission
			// 
			this.labelMission.AutoSize = true;
			this.labelMission.Location = new System.Drawing.Point( 12, 209 );
			this.labelMission.Name = "labelMission";
			this.labelMission.TabIndex = 13;
			this.labelMission.Text = "Mission:";
			// 
			// textBoxMission
			// 
			this.textBoxMission.Multiline = true;
			this.textBoxMission.AcceptsReturn = true;
			this.textBoxMission.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxMission.Location = new System.Drawing.Point( 100, 206 );
			this.textBoxMission.Name = "textBoxMission";
			this.textBoxMission.Size = new System.Drawing.Size( 308, 100 );
			this.textBoxMission.TabIndex = 14;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point( 252, 318 );
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size( 75, 23 );
			this.buttonOK.TabIndex = 15;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point( 333, 318 );
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size( 75, 23 );
			this.buttonCancel.TabIndex = 16;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// FormProject
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size( 420, 353 );
			this.Controls.Add( this.labelName );
			this.Controls.Add( this.textBoxName );
			this.Controls.Add( this.labelCode );
			this.Controls.Add( this.textBoxCode );
			this.Controls.Add( this.labelPriority );
			this.Controls.Add( this.numericPriority );
			this.Controls.Add( this.labelStart );
			this.Controls.Add( this.dateTimePickerStart );
			this.Controls.Add( this.labelFinish );
			this.Controls.Add( this.dateTimePickerFinish );
			this.Controls.Add( this.labelOwner );
			this.Controls.Add( this.comboBoxOwner );
			this.Controls.Add( this.checkBoxArchived );
			this.Controls.Add( this.labelMission );
			this.Controls.Add( this.textBoxMission );
			this.Controls.Add( this.buttonOK );
			this.Controls.Add( this.buttonCancel );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormProject";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Project";
			this.Load += new System.EventHandler( this.FormProject_Load );
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FormProject_FormClosing );
			( (System.ComponentModel.ISupportInitialize)( this.numericPriority ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label labelCode;
		private System.Windows.Forms.TextBox textBoxCode;
		private System.Windows.Forms.Label labelPriority;
		private System.Windows.Forms.NumericUpDown numericPriority;
		private System.Windows.Forms.Label labelStart;
		private System.Windows.Forms.DateTimePicker dateTimePickerStart;
		private System.Windows.Forms.Label labelFinish;
		private System.Windows.Forms.DateTimePicker dateTimePickerFinish;
		private System.Windows.Forms.Label labelOwner;
		private System.Windows.Forms.ComboBox comboBoxOwner;
		private System.Windows.Forms.CheckBox checkBoxArchived;
		private System.Windows.Forms.Label labelMission;
		private System.Windows.Forms.TextBox textBoxMission;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
	}
}
