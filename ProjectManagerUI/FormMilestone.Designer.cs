namespace ProjectManagerUI
{
	partial class FormMilestone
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
			this.labelDue = new System.Windows.Forms.Label();
			this.dateTimePickerDue = new System.Windows.Forms.DateTimePicker();
			this.labelGroup = new System.Windows.Forms.Label();
			this.textBoxGroup = new System.Windows.Forms.TextBox();
			this.labelPriority = new System.Windows.Forms.Label();
			this.numericPriority = new System.Windows.Forms.NumericUpDown();
			this.checkBoxArchived = new System.Windows.Forms.CheckBox();
			this.labelNotes = new System.Windows.Forms.Label();
			this.textBoxNotes = new System.Windows.Forms.TextBox();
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
			// labelDue
			// 
			this.labelDue.AutoSize = true;
			this.labelDue.Location = new System.Drawing.Point( 12, 43 );
			this.labelDue.Name = "labelDue";
			this.labelDue.TabIndex = 2;
			this.labelDue.Text = "Due:";
			// 
			// dateTimePickerDue
			// 
			this.dateTimePickerDue.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerDue.Location = new System.Drawing.Point( 100, 40 );
			this.dateTimePickerDue.Name = "dateTimePickerDue";
			this.dateTimePickerDue.Size = new System.Drawing.Size( 120, 20 );
			this.dateTimePickerDue.TabIndex = 3;
			// 
			// labelGroup
			// 
			this.labelGroup.AutoSize = true;
			this.labelGroup.Location = new System.Drawing.Point( 12, 71 );
			this.labelGroup.Name = "labelGroup";
			this.labelGroup.TabIndex = 4;
			this.labelGroup.Text = "Group:";
			// 
			// textBoxGroup
			// 
			this.textBoxGroup.Location = new System.Drawing.Point( 100, 68 );
			this.textBoxGroup.Name = "textBoxGroup";
			this.textBoxGroup.Size = new System.Drawing.Size( 308, 20 );
			this.textBoxGroup.TabIndex = 5;
			// 
			// labelPriority
			// 
			this.labelPriority.AutoSize = true;
			this.labelPriority.Location = new System.Drawing.Point( 12, 99 );
			this.labelPriority.Name = "labelPriority";
			this.labelPriority.TabIndex = 6;
			this.labelPriority.Text = "Priority:";
			// 
			// numericPriority
			// 
			this.numericPriority.Maximum = new decimal( new int[] { 1000, 0, 0, 0 } );
			this.numericPriority.Location = new System.Drawing.Point( 100, 96 );
			this.numericPriority.Name = "numericPriority";
			this.numericPriority.Size = new System.Drawing.Size( 80, 20 );
			this.numericPriority.TabIndex = 7;
			// 
			// checkBoxArchived
			// 
			this.checkBoxArchived.AutoSize = true;
			this.checkBoxArchived.Text = "Archived";
			this.checkBoxArchived.UseVisualStyleBackColor = true;
			this.checkBoxArchived.Location = new System.Drawing.Point( 100, 124 );
			this.checkBoxArchived.Name = "checkBoxArchived";
			this.checkBoxArchived.Size = new System.Drawing.Size( 308, 17 );
			this.checkBoxArchived.TabIndex = 8;
			// 
			// labelNotes
			// 
			this.labelNotes.AutoSize = true;
			this.labelNotes.Location = new System.Drawing.Point( 12, 152 );
			this.labelNotes.Name = "labelNotes";
			this.labelNotes.TabIndex = 9;
			this.labelNotes.Text = "Notes:";
			// 
			// textBoxNotes
			// 
			this.textBoxNotes.Multiline = true;
			this.textBoxNotes.AcceptsReturn = true;
			this.textBoxNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxNotes.Location = new System.Drawing.Point( 100, 149 );
			this.textBoxNotes.Name = "textBoxNotes";
			this.textBoxNotes.Size = new System.Drawing.Size( 308, 100 );
			this.textBoxNotes.TabIndex = 10;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point( 252, 261 );
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size( 75, 23 );
			this.buttonOK.TabIndex = 11;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point( 333, 261 );
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size( 75, 23 );
			this.buttonCancel.TabIndex = 12;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// FormMilestone
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size( 420, 296 );
			this.Controls.Add( this.labelName );
			this.Controls.Add( this.textBoxName );
			this.Controls.Add( this.labelDue );
			this.Controls.Add( this.dateTimePickerDue );
			this.Controls.Add( this.labelGroup );
			this.Controls.Add( this.textBoxGroup );
			this.Controls.Add( this.labelPriority );
			this.Controls.Add( this.numericPriority );
			this.Controls.Add( this.checkBoxArchived );
			this.Controls.Add( this.labelNotes );
			this.Controls.Add( this.textBoxNotes );
			this.Controls.Add( this.buttonOK );
			this.Controls.Add( this.buttonCancel );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormMilestone";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Milestone";
			this.Load += new System.EventHandler( this.FormMilestone_Load );
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FormMilestone_FormClosing );
			( (System.ComponentModel.ISupportInitialize)( this.numericPriority ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label labelDue;
		private System.Windows.Forms.DateTimePicker dateTimePickerDue;
		private System.Windows.Forms.Label labelGroup;
		private System.Windows.Forms.TextBox textBoxGroup;
		private System.Windows.Forms.Label labelPriority;
		private System.Windows.Forms.NumericUpDown numericPriority;
		private System.Windows.Forms.CheckBox checkBoxArchived;
		private System.Windows.Forms.Label labelNotes;
		private System.Windows.Forms.TextBox textBoxNotes;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
	}
}
