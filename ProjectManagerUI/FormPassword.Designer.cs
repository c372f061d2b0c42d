namespace ProjectManagerUI
{
	partial class FormPassword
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
			this.labelOld = new System.Windows.Forms.Label();
			this.textBoxOld = new System.Windows.Forms.TextBox();
			this.labelNew = new System.Windows.Forms.Label();
			this.textBoxNew = new System.Windows.Forms.TextBox();
			this.labelConfirm = new System.Windows.Forms.Label();
			this.textBoxConfirm = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelOld
			// 
			this.labelOld.AutoSize = true;
			this.labelOld.Location = new System.Drawing.Point( 12, 15 );
			this.labelOld.Name = "labelOld";
			this.labelOld.TabIndex = 0;
			this.labelOld.Text = "Current password:";
			// 
			// textBoxOld
			// 
			this.textBoxOld.UseSystemPasswordChar = true;
			this.textBoxOld.Location = new System.Drawing.Point( 120, 12 );
			this.textBoxOld.Name = "textBoxOld";
			this.textBoxOld.Size = new System.Drawing.Size( 208, 20 );
			this.textBoxOld.TabIndex = 1;
			// 
			// labelNew
			// 
			this.labelNew.AutoSize = true;
			this.labelNew.Location = new System.Drawing.Point( 12, 43 );
			this.labelNew.Name = "labelNew";
			this.labelNew.TabIndex = 2;
			this.labelNew.Text = "New password:";
			// 
			// textBoxNew
			// 
			this.textBoxNew.UseSystemPasswordChar = true;
			this.textBoxNew.Location = new System.Drawing.Point( 120, 40 );
			this.textBoxNew.Name = "textBoxNew";
			this.textBoxNew.Size = new System.Drawing.Size( 208, 20 );
			this.textBoxNew.TabIndex = 3;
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
			this.textBoxConfirm.Location = new System.Drawing.Point( 120, 68 );
			this.textBoxConfirm.Name = "textBoxConfirm";
			this.textBoxConfirm.Size = new System.Drawing.Size( 208, 20 );
			this.textBoxConfirm.TabIndex = 5;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point( 172, 100 );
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
			this.buttonCancel.Location = new System.Drawing.Point( 253, 100 );
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size( 75, 23 );
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// FormPassword
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size( 340, 135 );
			this.Controls.Add( this.labelOld );
			this.Controls.Add( this.textBoxOld );
			this.Controls.Add( this.labelNew );
			this.Controls.Add( this.textBoxNew );
			this.Controls.Add( this.labelConfirm );
			this.Controls.Add( this.textBoxConfirm );
			this.Controls.Add( this.buttonOK );
			this.Controls.Add( this.buttonCancel );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormPassword";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Change Password";
			this.Load += new System.EventHandler( this.FormPassword_Load );
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FormPassword_FormClosing );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label labelOld;
		private System.Windows.Forms.TextBox textBoxOld;
		private System.Windows.Forms.Label labelNew;
		private System.Windows.Forms.TextBox textBoxNew;
		private System.Windows.Forms.Label labelConfirm;
		private System.Windows.Forms.TextBox textBoxConfirm;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
	}
}
