namespace ProjectManagerUI
{
	partial class FormClockEvents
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
			this.listViewEvents = new System.Windows.Forms.ListView();
			this.columnHeaderIn = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderOut = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDuration = new System.Windows.Forms.ColumnHeader();
			this.labelTotal = new System.Windows.Forms.Label();
			this.labelIn = new System.Windows.Forms.Label();
			this.dateTimePickerIn = new System.Windows.Forms.DateTimePicker();
			this.labelOut = new System.Windows.Forms.Label();
			this.dateTimePickerOut = new System.Windows.Forms.DateTimePicker();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listViewEvents
			// 
			this.listViewEvents.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.listViewEvents.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderIn,
            this.columnHeaderOut,
            this.columnHeaderDuration} );
			this.listViewEvents.FullRowSelect = true;
			this.listViewEvents.HideSelection = false;
			this.listViewEvents.Location = new System.Drawing.Point( 12, 12 );
			this.listViewEvents.MultiSelect = false;
			this.listViewEvents.Name = "listViewEvents";
			this.listViewEvents.Size = new System.Drawing.Size( 460, 200 );
			this.listViewEvents.TabIndex = 0;
			this.listViewEvents.UseCompatibleStateImageBehavior = false;
			this.listViewEvents.View = System.Windows.Forms.View.Details;
			this.listViewEvents.SelectedIndexChanged += new System.EventHandler( this.listViewEvents_SelectedIndexChanged );
			// 
			// columnHeaderIn
			// 
			this.columnHeaderIn.Text = "Clock In";
			this.columnHeaderIn.Width = 160;
			// 
			// columnHeaderOut
			// 
			this.columnHeaderOut.Text = "Clock Out";
			this.columnHeaderOut.Width = 160;
			// 
			// columnHeaderDuration
			// 
			this.columnHeaderDuration.Text = "Duration";
			this.columnHeaderDuration.Width = 110;
			// 
			// labelTotal
			// 
			this.labelTotal.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.labelTotal.AutoSize = true;
			this.labelTotal.Location = new System.Drawing.Point( 12, 218 );
			this.labelTotal.Name = "labelTotal";
			this.labelTotal.TabIndex = 1;
			this.labelTotal.Text = "Total:";
			// 
			// labelIn
			// 
			this.labelIn.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.labelIn.AutoSize = true;
			this.labelIn.Location = new System.Drawing.Point( 12, 245 );
			this.labelIn.Name = "labelIn";
			this.labelIn.TabIndex = 2;
			this.labelIn.Text = "Clock in:";
			// 
			// dateTimePickerIn
			// 
			this.dateTimePickerIn.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.dateTimePickerIn.CustomFormat = "yyyy-MM-dd HH:mm";
			this.dateTimePickerIn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerIn.Location = new System.Drawing.Point( 80, 242 );
			this.dateTimePickerIn.Name = "dateTimePickerIn";
			this.dateTimePickerIn.Size = new System.Drawing.Size( 150, 20 );
			this.dateTimePickerIn.TabIndex = 3;
			// 
			// labelOut
			// 
			this.labelOut.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.labelOut.AutoSize = true;
			this.labelOut.Location = new System.Drawing.Point( 240, 245 );
			this.labelOut.Name = "labelOut";
			this.labelOut.TabIndex = 4;
			this.labelOut.Text = "Clock out:";
			// 
			// dateTimePickerOut
			// 
			this.dateTimePickerOut.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.dateTimePickerOut.CustomFormat = "yyyy-MM-dd HH:mm";
			this.dateTimePickerOut.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerOut.Location = new System.Drawing.Point( 310, 242 );
			this.dateTimePickerOut.Name = "dateTimePickerOut";
			this.dateTimePickerOut.Size = new System.Drawing.Size( 150, 20 );
			this.dateTimePickerOut.TabIndex = 5;
			// 
			// buttonAdd
			// 
			this.buttonAdd.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.buttonAdd.Location = new System.Drawing.Point( 12, 274 );
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size( 75, 23 );
			this.buttonAdd.TabIndex = 6;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new System.EventHandler( this.buttonAdd_Click );
			// 
			// buttonApply
			// 
			this.buttonApply.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.buttonApply.Location = new System.Drawing.Point( 93, 274 );
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size( 75, 23 );
			this.buttonApply.TabIndex = 7;
			this.buttonApply.Text = "Change";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new System.EventHandler( this.buttonApply_Click );
			// 
			// buttonDelete
			// 
			this.buttonDelete.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.buttonDelete.Location = new System.Drawing.Point( 174, 274 );
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size( 75, 23 );
			this.buttonDelete.TabIndex = 8;
			this.buttonDelete.Text = "Delete";
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler( this.buttonDelete_Click );
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.Location = new System.Drawing.Point( 397, 274 );
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size( 75, 23 );
			this.buttonClose.TabIndex = 9;
			this.buttonClose.Text = "Done";
			this.buttonClose.UseVisualStyleBackColor = true;
			// 
			// FormClockEvents
			// 
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size( 484, 309 );
			this.Controls.Add( this.listViewEvents );
			this.Controls.Add( this.labelTotal );
			this.Controls.Add( this.labelIn );
			this.Controls.Add( this.dateTimePickerIn );
			this.Controls.Add( this.labelOut );
			this.Controls.Add( this.dateTimePickerOut );
			this.Controls.Add( this.buttonAdd );
			this.Controls.Add( this.buttonApply );
			this.Controls.Add( this.buttonDelete );
			this.Controls.Add( this.buttonClose );
			this.MinimizeBox = false;
			this.Name = "FormClockEvents";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Clock Events";
			this.Load += new System.EventHandler( this.FormClockEvents_Load );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ListView listViewEvents;
		private System.Windows.Forms.ColumnHeader columnHeaderIn;
		private System.Windows.Forms.ColumnHeader columnHeaderOut;
		private System.Windows.Forms.ColumnHeader columnHeaderDuration;
		private System.Windows.Forms.Label labelTotal;
		private System.Windows.Forms.Label labelIn;
		private System.Windows.Forms.DateTimePicker dateTimePickerIn;
		private System.Windows.Forms.Label labelOut;
		private System.Windows.Forms.DateTimePicker dateTimePickerOut;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonClose;
	}
}
