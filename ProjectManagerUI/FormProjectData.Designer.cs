namespace ProjectManagerUI
{
	partial class FormProjectData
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
			this.labelFile = new System.Windows.Forms.Label();
			this.textBoxFile = new System.Windows.Forms.TextBox();
			this.checkBoxSecurityEnabled = new System.Windows.Forms.CheckBox();
			this.checkBoxRequiresLogin = new System.Windows.Forms.CheckBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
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
			this.textBoxName.Size = new System.Drawing.Size( 288, 20 );
			this.textBoxName.TabIndex = 1;
			// 
			// labelFile
			// 
			this.labelFile.AutoSize = true;
			this.labelFile.Location = new System.Drawing.Point( 12, 43 );
			this.labelFile.Name = "labelFile";
			this.labelFile.TabIndex = 2;
			this.labelFile.Text = "File:";
			// 
			// textBoxFile
			// 
			this.textBoxFile.ReadOnly = true;
			this.textBoxFile.Location = new System.Drawing.Point( 100, 40 );
			this.textBoxFile.Name = "textBoxFile";
			this.textBoxFile.Size = new System.Drawing.Size( 288, 20 );
			this.textBoxFile.TabIndex = 3;
			// 
			// checkBoxSecurityEnabled
			// 
			this.checkBoxSecurityEnabled.AutoSize = true;
			this.checkBoxSecurityEnabled.Text = "Users log in (security enabled)";
			this.checkBoxSecurityEnabled.UseVisualStyleBackColor = true;
			this.checkBoxSecurityEnabled.Location = new System.Drawing.Point( 100, 68 );
			this.checkBoxSecurityEnabled.Name = "checkBoxSecurityEnabled";
			this.checkBoxSecurityEnabled.Size = new System.Drawing.Size( 288, 17 );
			this.checkBoxSecurityEnabled.TabIndex = 4;
			// 
			// checkBoxRequiresLogin
			// 
			this.checkBoxRequiresLogin.AutoSize = true;
			this.checkBoxRequiresLogin.Text = "The file opens only after a login";
			this.checkBoxRequiresLogin.UseVisualStyleBackColor = true;
			this.checkBoxRequiresLogin.Location = new System.Drawing.Point( 100, 93 );
			this.checkBoxRequiresLogin.Name = "checkBoxRequiresLogin";
			this.checkBoxRequiresLogin.Size = new System.Drawing.Size( 288, 17 );
			this.checkBoxRequiresLogin.TabIndex = 5;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point( 232, 122 );
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size( 75, 23 );
			this.buttonOK.TabIndex = 6;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point( 313, 122 );
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size( 75, 23 );
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// FormProjectData
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size( 400, 157 );
			this.Controls.Add( this.labelName );
			this.Controls.Add( this.textBoxName );
			this.Controls.Add( this.labelFile );
			this.Controls.Add( this.textBoxFile );
			this.Controls.Add( this.checkBoxSecurityEnabled );
			this.Controls.Add( this.checkBoxRequiresLogin );
			this.Controls.Add( this.buttonOK );
			this.Controls.Add( this.buttonCancel );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormProjectData";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Project File Properties";
			this.Load += new System.EventHandler( this.FormProjectData_Load );
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FormProjectData_FormClosing );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label labelFile;
		private System.Windows.Forms.TextBox textBoxFile;
		private System.Windows.Forms.CheckBox checkBoxSecurityEnabled;
		private System.Windows.Forms.CheckBox checkBoxRequiresLogin;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
	}
}
