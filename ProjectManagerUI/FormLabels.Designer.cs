namespace ProjectManagerUI
{
	partial class FormLabels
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
			this.listBoxLabels = new System.Windows.Forms.ListBox();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonRename = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listBoxLabels
			// 
			this.listBoxLabels.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.listBoxLabels.DisplayMember = "Name";
			this.listBoxLabels.IntegralHeight = false;
			this.listBoxLabels.Location = new System.Drawing.Point( 12, 12 );
			this.listBoxLabels.Name = "listBoxLabels";
			this.listBoxLabels.Size = new System.Drawing.Size( 230, 250 );
			this.listBoxLabels.TabIndex = 0;
			this.listBoxLabels.SelectedIndexChanged += new System.EventHandler( this.listBoxLabels_SelectedIndexChanged );
			// 
			// textBoxName
			// 
			this.textBoxName.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.textBoxName.Location = new System.Drawing.Point( 250, 12 );
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size( 120, 20 );
			this.textBoxName.TabIndex = 1;
			// 
			// buttonAdd
			// 
			this.buttonAdd.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonAdd.Location = new System.Drawing.Point( 250, 40 );
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size( 120, 23 );
			this.buttonAdd.TabIndex = 2;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new System.EventHandler( this.buttonAdd_Click );
			// 
			// buttonRename
			// 
			this.buttonRename.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonRename.Location = new System.Drawing.Point( 250, 69 );
			this.buttonRename.Name = "buttonRename";
			this.buttonRename.Size = new System.Drawing.Size( 120, 23 );
			this.buttonRename.TabIndex = 3;
			this.buttonRename.Text = "Rename";
			this.buttonRename.UseVisualStyleBackColor = true;
			this.buttonRename.Click += new System.EventHandler( this.buttonRename_Click );
			// 
			// buttonDelete
			// 
			this.buttonDelete.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonDelete.Location = new System.Drawing.Point( 250, 98 );
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size( 120, 23 );
			this.buttonDelete.TabIndex = 4;
			this.buttonDelete.Text = "Delete";
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler( this.buttonDelete_Click );
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point( 295, 239 );
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size( 75, 23 );
			this.buttonClose.TabIndex = 5;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler( this.buttonClose_Click );
			// 
			// FormLabels
			// 
			this.ClientSize = new System.Drawing.Size( 382, 274 );
			this.Controls.Add( this.listBoxLabels );
			this.Controls.Add( this.textBoxName );
			this.Controls.Add( this.buttonAdd );
			this.Controls.Add( this.buttonRename );
			this.Controls.Add( this.buttonDelete );
			this.Controls.Add( this.buttonClose );
			this.MinimizeBox = false;
			this.Name = "FormLabels";
			this.ShowIcon = false;
			this.Text = "Label Manager";
			this.Load += new System.EventHandler( this.FormLabels_Load );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ListBox listBoxLabels;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonRename;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonClose;
	}
}
