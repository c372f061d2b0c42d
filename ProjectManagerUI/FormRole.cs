using System;
using System.Windows.Forms;

using ProjectLib;
using TSGlobalize;

namespace ProjectManagerUI
{
	/// <summary>
	/// Adds or renames a role. A null Role makes a new one on OK, which the caller adds to the
	/// manager; its permissions are granted in the Users dialog.
	/// </summary>
	public partial class FormRole : Form
	{
		private ProjectManager _manager;
		private Role _role;
		private EditModeType _mode;

		public FormRole()
		{
			InitializeComponent();
			Localizer.Instance.TranslateControls( this );
		}

		public ProjectManager Manager
		{
			set { _manager = value; }
		}

		public Role Role
		{
			get { return _role; }
			set { _role = value; }
		}

		public EditModeType Mode
		{
			set { _mode = value; }
		}

		private void FormRole_Load( object sender, EventArgs e )
		{
			if ( null != _role )
			{
				Text = Localizer.Instance.Translate( "Role - " ) + _role.Name;
				textBoxName.Text = _role.Name;
			}
			if ( _mode == EditModeType.ReadOnly )
			{
				textBoxName.ReadOnly = true;
				buttonOK.Visible = false;
				buttonCancel.Text = Localizer.Instance.Translate( "Done" );
			}
		}

		private void FormRole_FormClosing( object sender, FormClosingEventArgs e )
		{
			if ( DialogResult != DialogResult.OK )
				return;

			if ( textBoxName.Text.Trim().Length == 0 )
			{
				MessageBox.Show( Localizer.Instance.Translate( "You need to enter a Role name." ) );
				e.Cancel = true;
				return;
			}

			bool added = ( null == _role );
			if ( added )
				_role = new Role();
			_role.Name = textBoxName.Text.Trim();
			if ( !added )
				_role.Post( PostType.Record, EditType.Modify );
		}
	}
}
