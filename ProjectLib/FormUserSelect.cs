/*
 * A dialog that lists the manager's default user followed by its user list, lets the caller pick
 * one or several users, and hands them back through SelectedUsers. The caller sets Manager,
 * CurrentUser and optionally SingleSelect before showing it, because Load reads Manager and
 * CurrentUser once to fill the list and preselect. OK stays disabled while nothing is selected.
 * The window's location and size are restored from project settings on load and written back on
 * close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ProjectLib
{
    public partial class FormUserSelect : Form
    {
        public FormUserSelect()
        {
            InitializeComponent();
            // The designer sets MultiExtended, so this makes the dialog start in single-select
            // mode unless SingleSelect is later set to false.
            listBoxUser.SelectionMode = SelectionMode.One;
        }

        /// <summary>
        /// Write-only: false switches the list to MultiExtended, allowing Shift and Ctrl range
        /// selection.
        /// </summary>
        public bool SingleSelect
        {
            set
            {
                if (value)
                    listBoxUser.SelectionMode = SelectionMode.One;
                else
                    listBoxUser.SelectionMode = SelectionMode.MultiExtended;
            }
        }

        private ProjectManager _manager;
        public ProjectManager Manager
        {
            set { _manager = value; }
            get { return _manager; }
        }

        private User _currentUser;
        public User CurrentUser
        {
            set { _currentUser = value; }
            get { return _currentUser; }
        }
        /// <summary>
        /// A new list is built on each read, in list order, so changing it leaves the selection
        /// untouched.
        /// </summary>
        public List<User> SelectedUsers
        {
            get
            {
                List<User> result = new List<User>();
                foreach (var o in listBoxUser.SelectedItems)
                    result.Add(o as User);
                return result;
            }
        }
        private void FormUserSelect_Load(object sender, EventArgs e)
        {
            // With no saved value, the location falls back to (50, 50) and the size to the
            // designer's size; StartPosition is Manual, so Location is honoured.
            Location = ProjectSettings.ProjectManagerSettings.Settings.GetPoint("FormUserSelectLocation", new Point(50, 50));
            Size = ProjectSettings.ProjectManagerSettings.Settings.GetSize("FormUserSelectSize", Size);

            if (null != _manager)
            {  
                List<User> users = _manager.GetUserList();
                listBoxUser.Items.Clear();
                // The default user is always the first entry, ahead of the manager's list.
                listBoxUser.Items.Add(_manager.DefaultUser);
                foreach (User p in users)
                    listBoxUser.Items.Add(p);
                if( _currentUser != null )
                    listBoxUser.SelectedItems.Add(_currentUser);
            }
            // Runs even without a manager, so OK starts disabled on an empty list.
            validateSelection();
        }

        private void FormUserSelect_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saved on every close, Cancel included.
            ProjectSettings.ProjectManagerSettings.Settings.SetPoint("FormUserSelectLocation", Location);
            ProjectSettings.ProjectManagerSettings.Settings.SetSize("FormUserSelectSize", Size);
        }

        private void listBoxUser_SelectedValueChanged(object sender, EventArgs e)
        {
            validateSelection();
        }
        private void validateSelection()
        {
            if (listBoxUser.SelectedItems.Count == 0)
                buttonOK.Enabled = false;
            else
                buttonOK.Enabled = true;
        }
    }
}
