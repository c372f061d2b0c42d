/*
 * Passes the manager, commentable and edit mode straight to the embedded comments list, and has
 * that list refresh its data when the form loads, so all three should be set before the form is
 * shown.
 */
using System;
using System.Windows.Forms;

using ProjectLib;
using TSGlobalize;

namespace ProjectManagerUI
{
	/// <summary>
	/// The comments of a commentable in a window of their own.
	/// </summary>
	public partial class FormComments : Form
	{
		public FormComments()
		{
			InitializeComponent();
			Localizer.Instance.TranslateControls( this );
		}

		public ProjectManager Manager
		{
			set { userControlCommentsList.Manager = value; }
		}

		public ICommentable Commentable
		{
			set { userControlCommentsList.Commentable = value; }
		}

		public EditModeType Mode
		{
			set { userControlCommentsList.Mode = value; }
		}

		private void FormComments_Load( object sender, EventArgs e )
		{
			userControlCommentsList.RefreshData();
		}
	}
}
