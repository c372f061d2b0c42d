using System;
using System.Windows.Forms;

using ProjectLib;
using TSGlobalize;

namespace ProjectManagerUI
{
	/// <summary>
	/// The attachments of a task, a project or the whole project file in a window of their own.
	/// </summary>
	public partial class FormAttachments : Form
	{
		public FormAttachments()
		{
			InitializeComponent();
			Localizer.Instance.TranslateControls( this );
		}

		public IAttachable Attachable
		{
			set { userControlAttachmentList.Attachable = value; }
		}

		public EditModeType Mode
		{
			set { userControlAttachmentList.Mode = value; }
		}

		private void FormAttachments_Load( object sender, EventArgs e )
		{
			userControlAttachmentList.RefreshData();
		}
	}
}
