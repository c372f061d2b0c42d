namespace ProjectManagerUI
{
	partial class FormComments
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
			this.userControlCommentsList = new ProjectManagerUI.UserControlCommentsList();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// userControlCommentsList
			// 
			this.userControlCommentsList.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.userControlCommentsList.Location = new System.Drawing.Point( 12, 12 );
			this.userControlCommentsList.Name = "userControlCommentsList";
			this.userControlCommentsList.Size = new System.Drawing.Size( 560, 280 );
			this.userControlCommentsList.TabIndex = 0;
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.Location = new System.Drawing.Point( 497, 300 );
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size( 75, 23 );
			this.buttonClose.TabIndex = 1;
			this.buttonClose.Text = "Done";
			this.buttonClose.UseVisualStyleBackColor = true;
			// 
			// FormComments
			// 
			this.AcceptButton = this.buttonClose;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size( 584, 335 );
			this.Controls.Add( this.userControlCommentsList );
			this.Controls.Add( this.buttonClose );
			this.MinimizeBox = false;
			this.Name = "FormComments";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Comments";
			this.Load += new System.EventHandler( this.FormComments_Load );
			this.ResumeLayout( false );
		}

		#endregion

		private UserControlCommentsList userControlCommentsList;
		private System.Windows.Forms.Button buttonClose;
	}
}
