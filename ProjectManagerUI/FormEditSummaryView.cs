using System;
using System.Windows.Forms;

using ProjectSettings;
using TSGlobalize;

namespace ProjectManagerUI
{
	/// <summary>
	/// Names a summary page (a tab of visuals) and sets whether it shows. A null Definition makes a
	/// new page with its own Id; an existing one is changed in place on OK.
	/// </summary>
	public partial class FormEditSummaryView : Form
	{
		private ProjectSummaryDefinition _definition;

		public FormEditSummaryView()
		{
			InitializeComponent();
			Localizer.Instance.TranslateControls( this );
		}

		public ProjectSummaryDefinition Definition
		{
			get { return _definition; }
			set { _definition = value; }
		}

		private void FormEditSummaryView_Load( object sender, EventArgs e )
		{
			if ( null != _definition )
			{
				textBoxName.Text = _definition.Name;
				checkBoxVisible.Checked = _definition.Visible;
			}
		}

		private void FormEditSummaryView_FormClosing( object sender, FormClosingEventArgs e )
		{
			if ( DialogResult != DialogResult.OK )
				return;

			if ( textBoxName.Text.Trim().Length == 0 )
			{
				MessageBox.Show( Localizer.Instance.Translate( "You need to enter a name." ) );
				textBoxName.Focus();
				e.Cancel = true;
				return;
			}

			if ( null == _definition )
			{
				_definition = new ProjectSummaryDefinition();
				_definition.Id = Guid.NewGuid();
			}
			_definition.Name = textBoxName.Text.Trim();
			_definition.Visible = checkBoxVisible.Checked;
		}
	}
}
