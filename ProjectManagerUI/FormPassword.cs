using System;
using System.Windows.Forms;

using ProjectLib;
using TSGlobalize;

namespace ProjectManagerUI
{
	/// <summary>
	/// Changes the password of a user (the logged-in one). The current password has to be given,
	/// and the new one twice; OK sets it on the user.
	/// </summary>
	public partial class FormPassword : Form
	{
		private User _user;

		public FormPassword()
		{
			InitializeComponent();
			Localizer.Instance.TranslateControls( this );
		}

		public User User
		{
			set { _user = value; }
		}

		private void FormPassword_Load( object sender, EventArgs e )
		{
			Text = Localizer.Instance.Translate( "Change Password - " ) + _user.UserName;
		}

		private void FormPassword_FormClosing( object sender, FormClosingEventArgs e )
		{
			if ( DialogResult != DialogResult.OK )
				return;

			string message = null;
			if ( textBoxOld.Text != ( _user.Password ?? string.Empty ) )
				message = "The current password is not correct.";
			else if ( textBoxNew.Text != textBoxConfirm.Text )
				message = "The new passwords do not match.";
			if ( null != message )
			{
				MessageBox.Show( Localizer.Instance.Translate( message ) );
				e.Cancel = true;
				return;
			}

			_user.Password = textBoxNew.Text;
			_user.Post( PostType.Record, EditType.Modify );
		}
	}
}
