/*
 * Edits a user's name, password and role in a dialog whose fields are filled from the manager's
 * roles and, when editing, from the user. The caller sets Manager, User and Mode before showing
 * it. Closing with OK validates the input and cancels the close on any error. On success it fills
 * a new User, for the caller to read back from User, or updates and posts the existing one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ProjectLib;
using TSGlobalize;

namespace ProjectManagerUI
{
	/// <summary>
	/// Adds or edits one user: user name, password and role. A null User makes a new one on OK,
	/// which the caller adds to the manager. User names are unique in the file (case ignored, as
	/// at login).
	/// </summary>
	public partial class FormUser : Form
	{
		private ProjectManager _manager;
		private User _user;
		private EditModeType _mode;
		private List<IAttachment> _attachmentPlugins;

		public FormUser()
		{
			InitializeComponent();
			Localizer.Instance.TranslateControls( this );
		}

		public ProjectManager Manager
		{
			set { _manager = value; }
		}

		public User User
		{
			get { return _user; }
			set { _user = value; }
		}

		public EditModeType Mode
		{
			set { _mode = value; }
		}

		public List<IAttachment> AttachmentPlugins
		{
			set { _attachmentPlugins = value; }
		}

		/// <summary>
		/// Shows the user's stored values again (the user was changed elsewhere while open).
		/// </summary>
		public void RefreshData()
		{
			comboBoxRole.Items.Clear();
			// The default role goes first so it can be selected even when the manager defines no
			// other roles.
			comboBoxRole.Items.Add( _manager.DefaultRole );
			foreach ( Role role in _manager.GetRoleList() )
				comboBoxRole.Items.Add( role );

			// A new user starts with empty fields and the default role.
			if ( null == _user )
			{
				comboBoxRole.SelectedItem = _manager.DefaultRole;
				return;
			}
			textBoxUserName.Text = _user.UserName;
			textBoxPassword.Text = _user.Password;
			textBoxConfirm.Text = _user.Password;
			comboBoxRole.SelectedItem = _user.Role;
		}

		private void FormUser_Load( object sender, EventArgs e )
		{
			RefreshData();
			Text = ( null == _user ) ? Localizer.Instance.Translate( "New User" ) : Localizer.Instance.Translate( "User - " ) + _user.UserName;

			if ( _mode == EditModeType.ReadOnly )
			{
				textBoxUserName.ReadOnly = true;
				textBoxPassword.ReadOnly = true;
				textBoxConfirm.ReadOnly = true;
				comboBoxRole.Enabled = false;
				buttonOK.Visible = false;
				buttonCancel.Text = Localizer.Instance.Translate( "Done" );
			}
		}

		private void FormUser_FormClosing( object sender, FormClosingEventArgs e )
		{
			// Validation runs only for OK, so Cancel always closes.
			if ( DialogResult != DialogResult.OK )
				return;

			string userName = textBoxUserName.Text.Trim();
			string message = null;
			if ( userName.Length == 0 )
				message = "You need to enter a User name.";
			else if ( textBoxPassword.Text != textBoxConfirm.Text )
				message = "The passwords do not match.";
			else if ( comboBoxRole.SelectedItem == null )
				message = "Select a Role for the User.";
			else
			{
				List<User> users = _manager.GetUserList();
				// The default user takes part in the name check too, so a user cannot take its
				// name.
				users.Add( _manager.DefaultUser );
				foreach ( User other in users )
				{
					// Comparing references skips the user being edited, so renaming "Ann" to "ann"
					// passes, while a new user named "ANN" is rejected.
					if ( other != _user && String.Equals( other.UserName, userName, StringComparison.OrdinalIgnoreCase ) )
						message = "A User with this name already exists.";
				}
			}
			if ( null != message )
			{
				MessageBox.Show( Localizer.Instance.Translate( message ) );
				// Cancelling the close keeps the dialog open so the user can correct the entry.
				e.Cancel = true;
				return;
			}

			bool added = ( null == _user );
			if ( added )
				_user = new User();
			_user.UserName = userName;
			_user.Password = textBoxPassword.Text;
			_user.Role = comboBoxRole.SelectedItem as Role;
			// Only an existing user is posted as a modified record here.
			if ( !added )
				_user.Post( PostType.Record, EditType.Modify );
		}
	}
}
