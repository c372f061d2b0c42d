namespace ProjectManagerUI
{
	partial class UserControlAttachmentList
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
			this.toolStripAttachments = new System.Windows.Forms.ToolStrip();
			this.toolStripDropDownButtonAdd = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonEdit = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
			this.listViewAttachments = new System.Windows.Forms.ListView();
			this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderData = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
			this.toolStripAttachments.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripAttachments
			// 
			this.toolStripAttachments.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripAttachments.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButtonAdd,
            this.toolStripButtonOpen,
            this.toolStripButtonEdit,
            this.toolStripButtonDelete} );
			this.toolStripAttachments.Location = new System.Drawing.Point( 0, 0 );
			this.toolStripAttachments.Name = "toolStripAttachments";
			this.toolStripAttachments.Size = new System.Drawing.Size( 400, 25 );
			this.toolStripAttachments.TabIndex = 0;
			// 
			// toolStripDropDownButtonAdd
			// 
			this.toolStripDropDownButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripDropDownButtonAdd.Name = "toolStripDropDownButtonAdd";
			this.toolStripDropDownButtonAdd.Text = "Add";
			// 
			// toolStripButtonOpen
			// 
			this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonOpen.Name = "toolStripButtonOpen";
			this.toolStripButtonOpen.Text = "Open";
			this.toolStripButtonOpen.Click += new System.EventHandler( this.toolStripButtonOpen_Click );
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
			// listViewAttachments
			// 
			this.listViewAttachments.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderType,
            this.columnHeaderData,
            this.columnHeaderDescription} );
			this.listViewAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewAttachments.FullRowSelect = true;
			this.listViewAttachments.HideSelection = false;
			this.listViewAttachments.Location = new System.Drawing.Point( 0, 25 );
			this.listViewAttachments.MultiSelect = false;
			this.listViewAttachments.Name = "listViewAttachments";
			this.listViewAttachments.Size = new System.Drawing.Size( 400, 175 );
			this.listViewAttachments.TabIndex = 1;
			this.listViewAttachments.UseCompatibleStateImageBehavior = false;
			this.listViewAttachments.View = System.Windows.Forms.View.Details;
			this.listViewAttachments.DoubleClick += new System.EventHandler( this.toolStripButtonOpen_Click );
			// 
			// columnHeaderType
			// 
			this.columnHeaderType.Text = "Type";
			this.columnHeaderType.Width = 90;
			// 
			// columnHeaderData
			// 
			this.columnHeaderData.Text = "Attachment";
			this.columnHeaderData.Width = 300;
			// 
			// columnHeaderDescription
			// 
			this.columnHeaderDescription.Text = "Description";
			this.columnHeaderDescription.Width = 160;
			// 
			// UserControlAttachmentList
			// 
			this.Controls.Add( this.listViewAttachments );
			this.Controls.Add( this.toolStripAttachments );
			this.Name = "UserControlAttachmentList";
			this.Size = new System.Drawing.Size( 400, 200 );
			this.toolStripAttachments.ResumeLayout( false );
			this.toolStripAttachments.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ToolStrip toolStripAttachments;
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonAdd;
		private System.Windows.Forms.ToolStripButton toolStripButtonOpen;
		private System.Windows.Forms.ToolStripButton toolStripButtonEdit;
		private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
		private System.Windows.Forms.ListView listViewAttachments;
		private System.Windows.Forms.ColumnHeader columnHeaderType;
		private System.Windows.Forms.ColumnHeader columnHeaderData;
		private System.Windows.Forms.ColumnHeader columnHeaderDescription;
	}
}
