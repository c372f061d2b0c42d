namespace ProjectManagerUI
{
	partial class UserControlCommentsList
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.toolStripComments = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonEdit = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
			this.listViewComments = new System.Windows.Forms.ListView();
			this.columnHeaderComment = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderCreatedBy = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderCreatedOn = new System.Windows.Forms.ColumnHeader();
			this.toolStripComments.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripComments
			// 
			this.toolStripComments.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripComments.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAdd,
            this.toolStripButtonEdit,
            this.toolStripButtonDelete} );
			this.toolStripComments.Location = new System.Drawing.Point( 0, 0 );
			this.toolStripComments.Name = "toolStripComments";
			this.toolStripComments.Size = new System.Drawing.Size( 400, 25 );
			this.toolStripComments.TabIndex = 0;
			// 
			// toolStripButtonAdd
			// 
			this.toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonAdd.Name = "toolStripButtonAdd";
			this.toolStripButtonAdd.Text = "Add";
			this.toolStripButtonAdd.Click += new System.EventHandler( this.toolStripButtonAdd_Click );
			// 
			// toolStripButtonEdit
			// 
			this.toolStripButtonEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonEdit.Name = "toolStripButtonEdit";
			this.toolStripButtonEdit.Text = "Edit";
			this.toolStripButtonEdit.Click += new System.EventHandler( this.toolStripButtonEdit_Click );
			// 
			// toolStripButtonDelete
			// 
			this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonDelete.Name = "toolStripButtonDelete";
			this.toolStripButtonDelete.Text = "Delete";
			this.toolStripButtonDelete.Click += new System.EventHandler( this.toolStripButtonDelete_Click );
			// 
			// listViewComments
			// 
			this.listViewComments.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderComment,
            this.columnHeaderCreatedBy,
            this.columnHeaderCreatedOn} );
			this.listViewComments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewComments.FullRowSelect = true;
			this.listViewComments.HideSelection = false;
			this.listViewComments.Location = new System.Drawing.Point( 0, 25 );
			this.listViewComments.MultiSelect = false;
			this.listViewComments.Name = "listViewComments";
			this.listViewComments.Size = new System.Drawing.Size( 400, 175 );
			this.listViewComments.TabIndex = 1;
			this.listViewComments.UseCompatibleStateImageBehavior = false;
			this.listViewComments.View = System.Windows.Forms.View.Details;
			this.listViewComments.DoubleClick += new System.EventHandler( this.toolStripButtonEdit_Click );
			// 
			// columnHeaderComment
			// 
			this.columnHeaderComment.Text = "Comment";
			this.columnHeaderComment.Width = 300;
			// 
			// columnHeaderCreatedBy
			// 
			this.columnHeaderCreatedBy.Text = "By";
			this.columnHeaderCreatedBy.Width = 120;
			// 
			// columnHeaderCreatedOn
			// 
			this.columnHeaderCreatedOn.Text = "Created";
			this.columnHeaderCreatedOn.Width = 130;
			// 
			// UserControlCommentsList
			// 
			this.Controls.Add( this.listViewComments );
			this.Controls.Add( this.toolStripComments );
			this.Name = "UserControlCommentsList";
			this.Size = new System.Drawing.Size( 400, 200 );
			this.toolStripComments.ResumeLayout( false );
			this.toolStripComments.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ToolStrip toolStripComments;
		private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
		private System.Windows.Forms.ToolStripButton toolStripButtonEdit;
		private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
		private System.Windows.Forms.ListView listViewComments;
		private System.Windows.Forms.ColumnHeader columnHeaderComment;
		private System.Windows.Forms.ColumnHeader columnHeaderCreatedBy;
		private System.Windows.Forms.ColumnHeader columnHeaderCreatedOn;
	}
}
