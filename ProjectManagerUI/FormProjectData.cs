using System;
using System.Windows.Forms;

using ProjectLib;
using TSGlobalize;

namespace ProjectManagerUI
{
	/// <summary>
	/// The properties of the project file itself: its name, whether users log in (security), and
	/// whether the file can only be opened by logging in. OK writes them to the manager, which is
	/// then posted as changed.
	/// </summary>
	public partial class FormProjectData : Form
	{
		private ProjectManager _manager;
		private EditModeType _mode;

		public FormProjectData()
		{
			InitializeComponent();
			Localizer.Instance.TranslateControls( this );
		}

		public ProjectManager Manager
		{
			set { _manager = value; }
		}

		public EditModeType Mode
		{
			set { _mode = value; }
		}

		private void FormProjectData_Load( object sender, EventArgs e )
		{
			textBoxName.Text = _manager.Name;
			textBoxFile.Text = _manager.FileName;
			checkBoxSecurityEnabled.Checked = _manager.SecurityEnabled;
			checkBoxRequiresLogin.Checked = _manager.RequiresLogin;

			if ( _mode == EditModeType.ReadOnly )
			{
				textBoxName.ReadOnly = true;
				checkBoxSecurityEnabled.Enabled = false;
				checkBoxRequiresLogin.Enabled = false;
				buttonOK.Visible = false;
				buttonCancel.Text = Localizer.Instance.Translate( "Done" );
			}
		}

		private void FormProjectData_FormClosing( object sender, FormClosingEventArgs e )
		{
			if ( DialogResult != DialogResult.OK )
				return;

			_manager.Name = textBoxName.Text;
			_manager.SecurityEnabled = checkBoxSecurityEnabled.Checked;
			_manager.RequiresLogin = checkBoxRequiresLogin.Checked;
			// The manager's own properties are part of the file: unsaved until the next save.
			_manager.Dirty = true;
			_manager.PostProjectManagerChanges();
		}
	}
}
