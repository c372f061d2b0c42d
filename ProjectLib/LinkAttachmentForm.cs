/*
 * A fixed-size dialog for editing one link target: callers set Path, show the dialog, and read
 * Path back after OK. Browse replaces the text with a file picked in an open-file dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ProjectLib
{
	/// <summary>
	/// Edits the path or URL of a link attachment.
	/// </summary>
	public class LinkAttachmentForm : Form
	{
		private System.Windows.Forms.Label labelPath;
		private TextBox textBoxPath;
		private Button buttonBrowse;
		private Button buttonOK;
		private Button buttonCancel;

		public LinkAttachmentForm()
		{
			InitializeComponent();
			TSGlobalize.Localizer.Instance.TranslateControls(this);
		}

		public string Path
		{
			get { return textBoxPath.Text; }
			set { textBoxPath.Text = value; }
		}

		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				// Seeds the picker with the current text; a cancelled browse leaves the text
				// unchanged.
				dialog.FileName = textBoxPath.Text;
				if (dialog.ShowDialog(this) == DialogResult.OK)
					textBoxPath.Text = dialog.FileName;
			}
		}

		private void InitializeComponent()
		{
			this.labelPath = new System.Windows.Forms.Label();
			this.textBoxPath = new TextBox();
			this.buttonBrowse = new Button();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			//
			// labelPath
			//
			this.labelPath.AutoSize = true;
			this.labelPath.Location = new Point(12, 15);
			this.labelPath.Name = "labelPath";
			this.labelPath.Text = "Link (file or URL):";
			//
			// textBoxPath
			//
			this.textBoxPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.textBoxPath.Location = new Point(12, 35);
			this.textBoxPath.Name = "textBoxPath";
			this.textBoxPath.Size = new Size(330, 20);
			this.textBoxPath.TabIndex = 0;
			//
			// buttonBrowse
			//
			this.buttonBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonBrowse.Location = new Point(348, 33);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new Size(75, 23);
			this.buttonBrowse.TabIndex = 1;
			this.buttonBrowse.Text = "Browse...";
			this.buttonBrowse.Click += new EventHandler(this.buttonBrowse_Click);
			//
			// buttonOK
			//
			this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point(267, 72);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			//
			// buttonCancel
			//
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(348, 72);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			//
			// LinkAttachmentForm
			//
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(435, 107);
			this.Controls.Add(this.labelPath);
			this.Controls.Add(this.textBoxPath);
			this.Controls.Add(this.buttonBrowse);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LinkAttachmentForm";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Link Attachment";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
