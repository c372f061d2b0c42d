namespace ProjectManagerUI
{
	partial class FormUser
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
			this.labelUserName = new System.Windows.Forms.Label();
			this.textBoxUserName = new System.Windows.Forms.TextBox();
			this.labelPassword = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.labelConfirm = new System.Windows.Forms.Label();
			this.textBoxConfirm = new System.Windows.Forms.TextBox();
			this.labelRole = new System.Windows.Forms.Label();
			this.comboBoxRole = new System.Windows.Forms.ComboBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelUserName
			// 
			this.labelUserName.AutoSize = true;
			this.labelUserName.Location = new System.Drawing.Point( 12, 15 );
			this.labelUserName.Name = "labelUserName";
			this.labelUserName.TabIndex = 0;
			this.labelUserName.Text = "User name:";
			// 
			// textBoxUserName
			// 
			this.textBoxUserName.Location = new System.Drawing.Point( 100, 12 );
			this.textBoxUserName.Name = "textBoxUserName";
			this.textBoxUserName.Size = new System.Drawing.Size( 228, 20 );
			this.textBoxUserName.TabIndex = 1;
			// 
			// labelPassword
			// 
			this.labelPassword.AutoSize = true;
			this.labelPassword.Location = new System.Drawing.Point( 12, 43 );
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.TabIndex = 2;
			this.labelPassword.Text = "Password:";
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.UseSystemPasswordChar = true;
			this.textBoxPassword.Location = new System.Drawing.Point( 100, 40 );
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.Size = new System.Drawing.Size( 228, 20 );
			this.textBoxPassword.TabIndex = 3;
			// 
			// labelConfirm
			// 
			this.labelConfirm.AutoSize = true;
			this.labelConfirm.Location = new System.Drawing.Point( 12, 71 );
			this.labelConfirm.Name = "labelConfirm";
			this.labelConfirm.TabIndex = 4;
			this.labelConfirm.Text = "Confirm:";
			// 
			// textBoxConfirm
			// 
			this.textBoxConfirm.UseSystemPasswordChar = true;
			this.textBoxConfirm.Location = new System.Drawing.Point( 100, 68 );
			this.textBoxConfirm.Name = "textBoxConfirm";
			this.textBoxConfirm.Size = new System.Drawing.Size( 228, 20 );
			this.textBoxConfirm.TabIndex = 5;
			// 
			// labelRole
			// 
			this.labelRole.AutoSize = true;
			this.labelRole.Location = new System.Drawing.Point( 12, 99 );
			this.labelRole.Name = "labelRole";
			this.labelRole.TabIndex = 6;
			this.labelRole.Text = "Role:";
			// 
			// comboBoxRole
			// 
			this.comboBoxRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRole.Location = new System.Drawing.Point( 100, 96 );
			this.comboBoxRole.Name = "comboBoxRole";
			this.comboBoxRole.Size = new System.Drawing.Size( 228, 21 );
			this.comboBoxRole.TabIndex = 7;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point( 172, 129 );
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size( 75, 23 );
			this.buttonOK.TabIndex = 8;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point( 253, 129 );
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size( 75, 23 );
			this.buttonCancel.TabIndex = 9;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// FormUser
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size( 340, 164 );
			this.Controls.Add( this.labelUserName );
			this.Controls.Add( this.textBoxUserName );
			this.Controls.Add( this.labelPassword );
			this.Controls.Add( this.textBoxPassword );
			this.Controls.Add( this.labelConfirm );
			this.Controls.Add( this.textBoxConfirm );
			this.Controls.Add( this.labelRole );
			this.Controls.Add( this.comboBoxRole );
			this.Controls.Add( this.buttonOK );
			this.Controls.Add( this.buttonCancel );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormUser";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "User";
			this.Load += new System.EventHandler( this.FormUser_Load );
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FormUser_FormClosing );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label labelUserName;
		private System.Windows.Forms.TextBox textBoxUserName;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.TextBox textBoxPassword;
		private System.Windows.Forms.Label labelConfirm;
		private System.Windows.Forms.TextBox textBoxConfirm;
		private System.Windows.Forms.Label labelRole;
		private System.Windows.Forms.ComboBox comboBoxRole;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
	}
}
