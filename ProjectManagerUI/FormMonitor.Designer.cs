namespace ProjectManagerUI
{
	partial class FormMonitor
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
			this.textBoxLog = new System.Windows.Forms.TextBox();
			this.buttonClear = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBoxLog
			// 
			this.textBoxLog.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.textBoxLog.Font = new System.Drawing.Font( "Courier New", 8.25F );
			this.textBoxLog.Location = new System.Drawing.Point( 12, 12 );
			this.textBoxLog.Multiline = true;
			this.textBoxLog.Name = "textBoxLog";
			this.textBoxLog.ReadOnly = true;
			this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxLog.Size = new System.Drawing.Size( 560, 308 );
			this.textBoxLog.TabIndex = 0;
			this.textBoxLog.WordWrap = false;
			// 
			// buttonClear
			// 
			this.buttonClear.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonClear.Location = new System.Drawing.Point( 497, 326 );
			this.buttonClear.Name = "buttonClear";
			this.buttonClear.Size = new System.Drawing.Size( 75, 23 );
			this.buttonClear.TabIndex = 1;
			this.buttonClear.Text = "Clear";
			this.buttonClear.UseVisualStyleBackColor = true;
			this.buttonClear.Click += new System.EventHandler( this.buttonClear_Click );
			// 
			// FormMonitor
			// 
			this.ClientSize = new System.Drawing.Size( 584, 361 );
			this.Controls.Add( this.textBoxLog );
			this.Controls.Add( this.buttonClear );
			this.Name = "FormMonitor";
			this.ShowIcon = false;
			this.Text = "Monitor";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FormMonitor_FormClosing );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TextBox textBoxLog;
		private System.Windows.Forms.Button buttonClear;
	}
}
