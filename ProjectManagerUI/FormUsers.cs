using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using TSControls;
using ProjectLib;
using ProjectManagerUI.Properties;
using ProjectSettings;
using TSGlobalize;

namespace ProjectManagerUI
{
	public partial class FormUsers : Form
	{
		#region Member Variables

		ProjectLib.ProjectManager _manager;
		ProjectLib.User _selectedUser;
		ProjectLib.Role _selectedRole;
		EditModeType _mode;
		private List<IAttachment> _attachmentPlugins;
		FormUser _userForm = null;

		#endregion Member Variables

		#region Constructors

		public FormUsers()
		{
			InitializeComponent();
			Localizer.Instance.TranslateControls( this );
		}
		
		#endregion Constructors

		#region Properties

        /// <summary>
        /// Get or set the current Project Manager
        /// </summary>
        public ProjectLib.ProjectManager Manager
        {
            set
            {
                _manager = value;
            }
            get
            {
                return _manager;
            }
        }

		/// <summary>
		/// Set the edit mode
		/// </summary>
		public EditModeType Mode
		{
			set
			{
				_mode = value;
			}

			get
			{
				return _mode;
			}
		}

		/// <summary>
		/// Set the plugins, for passing the to the user attachment tab
		/// </summary>
		public List<IAttachment> AttachmentPlugins
		{
			set
			{
				_attachmentPlugins = value;
			}
		}
	
		#endregion Properties

		#region Methods

		/// <summary>
		/// The form has loaded.  Make sure we show the users when we open.
		/// This is called everytime FormUsers is opened...this shouldn't happen.
		/// There needs to be a cleaner method for creating FormUsers, only once.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormUsers_Load(object sender, EventArgs e)
		{
			// Set location first
			Location = ProjectManagerSettings.Settings.GetPoint("FormUsersLocation", new Point(50, 50));
			Size = ProjectManagerSettings.Settings.GetSize("FormUsersSize", Size);

			// Edit mode is applied before the lists are filled so the selection handlers see the
			// final button state. Mode must be set before the form is shown.
			setEditMode();
			// Roles are loaded before users, and _manager must already be set, because
			// refreshRoles does not check it for null.
			refreshRoles();
			refreshUserList();

		} // FormUsers_Load


		/// <summary>
		/// Operating in display mode?  Remove button capabilities.
		/// 
		/// If you add new functionality (buttons) that should be hidden with this change,
		/// code them in here.
		/// 
		/// If the 'Done' button is ever disabled/hidden, this form will need updating!
		/// </summary>
		private void setEditMode()
		{
			// Only this method disables these buttons. Edit buttons stay enabled because FormUser
			// and FormRole receive _mode and handle Display themselves.
			if ( _mode == EditModeType.ReadOnly )
			{
				buttonAddUser.Enabled					= false;
				buttonDeleteUser.Enabled				= false;
				buttonAddRole.Enabled					= false;
				buttonRemoveRole.Enabled				= false;

                buttonDeleteAppPermission.Enabled       = false;
                buttonAddAppPermission.Enabled          = false;
			}
		
		} // setEditMode


		/// <summary>
		/// Are we currently viewing/editing a User?
		/// Need to refresh its contents without closing it!
		/// Needs to be here, not directly on its reference, so we handle NULL
		/// </summary>
		public void RefreshData()
		{
			if ( null != _userForm )
				_userForm.RefreshData();
		}

		/// <summary>
		/// Populate the role list.  Clear first.
		/// </summary>
		private void refreshRoles()
		{
			listViewRoles.Items.Clear();
			List<Role> roles = _manager.GetRoleList();
			ListViewItem lvi;

			foreach ( Role role in roles )
			{
                // The role Id string is the item key so the selection can later be found again by
                // Id.
                lvi = listViewRoles.Items.Add( role.Id.ToString(), role.Name, 0 );
				lvi.Tag = role;
			}

			if ( listViewRoles.Items.Count > 0 )
			{
				if ( null != _selectedRole )
				{
					// Matching is by the Id string used as the item key, not by object reference,
					// so the selection survives the list being rebuilt with new items. If the role
					// is gone, nothing is selected.
					ListViewItem[] lvi_list = listViewRoles.Items.Find( _selectedRole.Id.ToString(), true );
					if ( lvi_list.Length > 0 )
						lvi_list[0].Selected = true;
				}
				else
				{
					listViewRoles.Items[0].Selected = true;
				}
			}
		}


		/// <summary>
		/// Populate the user list.  Clear list first.
		/// Needs to preserve the selected item by identifier.
		/// </summary>
		private void refreshUserList()
		{
			// Only the user list guards against a missing manager. refreshRoles and the selection
			// handler still use _manager unchecked.
			if ( _manager == null )
				return;

			listViewUsers.Items.Clear();

			// Add the default user
			ListViewItem lvi = listViewUsers.Items.Add( _manager.DefaultUser.Id.ToString(), _manager.DefaultUser.ToString(), 0 );
			lvi.SubItems.Add( _manager.DefaultUser.UserName );
			lvi.SubItems.Add( _manager.DefaultUser.Role.Name );
			lvi.Tag = _manager.DefaultUser;

			// Add usernames here
			List<User> users = _manager.GetUserList();
			
			// Sort the users by name
			users.Sort( new GenericUserComparerName() );

			foreach ( User user in users )
			{
                lvi = listViewUsers.Items.Add( user.Id.ToString(), user.ToString(), 0 );
				lvi.SubItems.Add( user.UserName );

				// Make sure we have a role value, this is newly added to the database.
				// It could have not been assigned a value above.  Set this to the default.
				if ( null == user.Role )
					user.Role = _manager.DefaultRole;

				lvi.SubItems.Add( user.Role.Name );
				lvi.Tag = user;
			}

			// The else branch below indexes Items[0] without a count check; it relies on the
			// default user always being added first, so the list is never empty here.
			if ( null != _selectedUser )
			{
                // Fall back to the first item, if the selected user was removed
                ListViewItem[] lvi_list = listViewUsers.Items.Find( _selectedUser.Id.ToString(), true );
                if ( lvi_list.Length > 0 ) 
                    lvi_list[0].Selected = true;
                else
                    listViewUsers.Items[0].Selected = true;
			}
			else
			{
                if (listViewUsers.Items.Count > 0) 
                    listViewUsers.Items[0].Selected = true;
			}

		} // refreshUserList


		/// <summary>
		/// Change our selected user
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listViewUsers_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( listViewUsers.SelectedItems.Count > 0 )
			{
				ListViewItem lvi = listViewUsers.SelectedItems[0];
				User user = lvi.Tag as User;
				_selectedUser = user;
			}
			else
			{
				_selectedUser = null;
			}

            // Enable/Disable buttons based on state
            if (_selectedUser == null || _selectedUser == _manager.DefaultUser || _mode == EditModeType.ReadOnly)
            {
                buttonDeleteUser.Enabled = false;
            }
            else
            {
                buttonDeleteUser.Enabled = true;
            }

		} // listViewUsers_SelectedIndexChanged

		
		/// <summary>
		/// Delete the selected user
		/// Make sure you don't delete the logged in user - confirm deletion
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonDeleteUser_Click( object sender, EventArgs e )
		{
            // The check is by reference against the logged-in user. Delete is only enabled when a
            // user is selected, so _selectedUser is not null here.
            if (_selectedUser == _manager.LoggedInUser)
            {
                MessageBox.Show("You cannot delete the User that is currently logged in.");
            }
            else
            {
                if (MessageBox.Show("Delete the selected user?", "Confirm", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    _manager.DeleteUser(_selectedUser);
                    // The selection is cleared before the refresh so refreshUserList falls back to
                    // the first item instead of searching for the deleted Id.
                    _selectedUser = null;
                    refreshUserList();
                }
            }

		} // buttonDeleteUser_Click

		
		/// <summary>
		/// Add a Role and Refresh the lists
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonAddRole_Click( object sender, EventArgs e )
		{
			FormRole f = new FormRole();
            f.Role = null;
			f.Manager = _manager;
			f.Mode = _mode;

			if ( f.ShowDialog() == DialogResult.OK )
			{
				// The role returned by AddRole becomes the selection, so refreshRoles highlights
				// the new role after rebuilding the list.
				_selectedRole = _manager.AddRole( f.Role );
				refreshRoles();
			}
			f.Dispose();

		} // buttonAddRole_Click

		
		/// <summary>
		/// Delete the selected Role, if it exists.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonRemoveRole_Click( object sender, EventArgs e )
		{
			if ( listViewRoles.SelectedItems.Count > 0 )
			{
				ListViewItem lvi = listViewRoles.SelectedItems[0];
				
				if ( lvi.Tag is Role )
				{
					if ( MessageBox.Show( "Delete selected Role?", "Confirmation", MessageBoxButtons.OKCancel ) == DialogResult.OK )
					{
						Role role = lvi.Tag as Role;
						_manager.DeleteRole( role );
						// The selection is cleared only if it is the deleted role, so refreshRoles
						// then falls back to the first role.
						if ( _selectedRole == role ) _selectedRole = null;
						refreshRoles();
					}
				}
			}

		} // buttonRemoveRole_Click

				
		/// <summary>
		/// Change the application permissions of the selected Role
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonAddAppPermission_Click( object sender, EventArgs e )
		{
			// With no role selected (none listed, or the selection cleared) there is nothing to change.
			if ( _selectedRole == null )
				return;

			FormAddPermission f = new FormAddPermission();
			f.Manager = _manager;

			if ( f.ShowDialog() == DialogResult.OK )
			{
				// Post notifications stay suspended while every selected definition is changed, so
				// the per-change notifications are held back until the resume below.
				_manager.SuspendPostNotification();

                // Key part of code that handles changing Role settings
				foreach ( PermissionDefinition pd in f.SelectedDefinitions )
				{
                    // Each selected definition is applied with the single permission type chosen
                    // in the dialog, so one pass can grant or change many permissions at once.
                    _selectedRole.ChangePermission("", pd, f.PermissionType);
				}

				// Resume comes before the explicit Post, so the role's database post happens with
				// notifications active again.
				_manager.ResumePostNotification( true );

                // The role is being changed by the above code, but role isn't refreshed until the post occurs!
				_selectedRole.Post( PostType.Record, EditType.Modify );

				refreshRoles();
			}
			f.Dispose();

		} // buttonAddAppPermission_Click


		/// <summary>
		/// User changed the selected role.  Refresh entire panel.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listViewRoles_SelectedIndexChanged( object sender, EventArgs e )
		{
			// With MultiSelect off there is at most one selected item. Deselecting clears the
			// permission list, so it never shows a stale role's permissions.
			if ( listViewRoles.SelectedItems.Count > 0 )
			{
				ListViewItem lvi = listViewRoles.SelectedItems[0];
				Role role = lvi.Tag as Role;
				_selectedRole = role;
				refreshRoleDetails();
			}
			else
			{
				_selectedRole = null;
				listViewAppPermissions.Items.Clear();
			}

		} // listViewRoles_SelectedIndexChanged
		

		/// <summary>
		/// Refresh the application Permissions list
		/// for the selected role.
		/// </summary>
		private void refreshRoleDetails()
		{
            // This needs a selected role and is only called when _selectedRole has just been set
            // from a list item.
            listViewAppPermissions.Items.Clear();
			ListViewItem lvi;
			
			// Application Permissions
			foreach ( Permission permission in _selectedRole.Permissions )
			{
				lvi = listViewAppPermissions.Items.Add( permission.PermissionDefinition.Key, permission.PermissionDefinition.Name, 0 );
				lvi.Tag = permission;
				lvi.SubItems.Add( permission.PermissionType.ToString() );
				lvi.SubItems.Add( permission.PermissionDefinition.Group );
			}

		} // refreshRoleDetails

		
		/// <summary>
		/// Add a User to the list, then show their settings
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonAddUser_Click( object sender, EventArgs e )
		{
			FormUser f = new FormUser();
			f.Manager = _manager;
            f.User = null;
			f.Mode = _mode;
			
			if ( f.ShowDialog() == DialogResult.OK )
			{
				_manager.AddUser( f.User );
				refreshUserList();  // unselects current user?
			}
			f.Dispose();

		} // buttonAddUser_Click


		/// <summary>
		/// Show user form, pass in this.Manager, so we can use the user list cache!!
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonEditUser_Click( object sender, EventArgs e )
		{
			FormUser f = new FormUser();
			// The manager is passed so the user form can check new usernames against the existing
			// users.
			f.Manager = _manager;  // allows for determining any new usernames against ID 0 (no dupes)
			f.User = _selectedUser;
			f.Mode = _mode;
			// Only the edit path passes the plugins. The add path leaves them unset on the new
			// FormUser.
			f.AttachmentPlugins = _attachmentPlugins;

			// The open form is held only for the duration of ShowDialog, so RefreshData can reach
			// it from outside while it is showing. It is cleared afterwards whatever the dialog
			// result is.
			_userForm = f;
			
			if ( f.ShowDialog() == DialogResult.OK )
			{
				refreshUserList();
			}

			_userForm = null;
			f.Dispose();

		} // buttonEditUser_Click


		/// <summary>
		/// Delete the selected Permission, if it exists.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonDeleteAppPermission_Click( object sender, EventArgs e )
		{
			if ( listViewAppPermissions.SelectedItems.Count > 0 )
			{
				ListViewItem lvi = listViewAppPermissions.SelectedItems[0];
				Permission permission = lvi.Tag as Permission; 
				
				if ( MessageBox.Show( "Delete selected Permission?", "Confirmation", MessageBoxButtons.OKCancel ) == DialogResult.OK )
				{
                    // The permission is removed by its definition key, the same key used to add
                    // its list item.
                    _selectedRole.ClearPermission( permission.PermissionDefinition.Key );
					refreshRoleDetails();
				}
			}

		} // buttonDeleteAppPermission_Click


		/// <summary>
		/// Edit the Selected Role - show its permissions
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonEditRole_Click( object sender, EventArgs e )
		{
			// With no role selected, FormRole would make a new role that is never added.
			if ( _selectedRole == null )
				return;

			FormRole f = new FormRole();
			f.Role = _selectedRole;
			f.Manager = _manager;
			f.Mode = _mode;

			if ( f.ShowDialog() == DialogResult.OK )
			{
				refreshRoles();
			}
			f.Dispose();

		} // buttonEditRole_Click

		#endregion Methods


		/// <summary>
		/// Save form size and location
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormUsers_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Save location
			ProjectManagerSettings.Settings.SetPoint( "FormUsersLocation", Location );
			// This saves Location and Size as they are at close and restores them on the next
			// Load.
			ProjectManagerSettings.Settings.SetSize( "FormUsersSize", Size );
		
		} // FormUsers_FormClosed
	
	} // class
} // namespace
