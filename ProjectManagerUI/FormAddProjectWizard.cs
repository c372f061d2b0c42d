using System;
using System.IO;
using System.Windows.Forms;

using ProjectLib;
using ProjectSettings;
using TSGlobalize;

namespace ProjectManagerUI
{
	/// <summary>
	/// File › Project File Wizard. The first page chooses between a new project file and opening an
	/// existing one. For a new file the next pages ask for the mission statement, a first
	/// milestone and a first task; the main window seeds the new file from the answers. A
	/// milestone left unnamed means none (and so no task).
	/// </summary>
	public partial class FormAddProjectWizard : Form
	{
		private Panel[] _pages;
		private int _page;

		public FormAddProjectWizard()
		{
			InitializeComponent();
			Localizer.Instance.TranslateControls( this );
			_pages = new Panel[] { panelStart, panelMission, panelMilestone, panelTask };
			dateTimePickerMilestoneDue.Value = DateTime.Today.AddDays( 14 );
			dateTimePickerTaskDue.Value = DateTime.Today.AddDays( 7 );
			showPage( 0 );
		}

		public bool NewProject
		{
			get { return radioButtonNew.Checked; }
		}

		/// <summary>
		/// The existing file to open, when NewProject is false.
		/// </summary>
		public PMFileInformation Info
		{
			get
			{
				PMFileInformation info = new PMFileInformation();
				info.FileName = textBoxFile.Text;
				info.ProjectFileName = Path.GetFileName( textBoxFile.Text );
				return info;
			}
		}

		public string MissionStatement
		{
			get { return textBoxMission.Text; }
		}

		public string MilestoneName
		{
			get { return textBoxMilestoneName.Text.Trim(); }
		}

		public DateTime MilestoneDueDate
		{
			get { return dateTimePickerMilestoneDue.Value.Date; }
		}

		public string TaskName
		{
			get { return textBoxTaskName.Text.Trim(); }
		}

		public DateTime TaskDueDate
		{
			get { return dateTimePickerTaskDue.Value.Date; }
		}

		public string TaskNotes
		{
			get { return textBoxTaskNotes.Text; }
		}

		/// <summary>
		/// Shows one page; opening a file has only the first page, so Finish is offered there.
		/// </summary>
		private void showPage( int page )
		{
			_page = page;
			for ( int index = 0; index < _pages.Length; index++ )
				_pages[index].Visible = ( index == page );

			bool last = ( page == _pages.Length - 1 ) || !radioButtonNew.Checked;
			buttonBack.Enabled = page > 0;
			buttonNext.Enabled = !last;
			buttonFinish.Enabled = last;
			textBoxFile.Enabled = radioButtonOpen.Checked;
			buttonBrowse.Enabled = radioButtonOpen.Checked;
		}

		private void radioButton_CheckedChanged( object sender, EventArgs e )
		{
			showPage( _page );
		}

		private void buttonBack_Click( object sender, EventArgs e )
		{
			showPage( _page - 1 );
		}

		private void buttonNext_Click( object sender, EventArgs e )
		{
			showPage( _page + 1 );
		}

		private void buttonBrowse_Click( object sender, EventArgs e )
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "PMNET Data File|*.pmd";
			dialog.InitialDirectory = ProjectManagerSettings.Settings.GetString( "DefaultFolderPath", "" );
			if ( dialog.ShowDialog() == DialogResult.OK )
				textBoxFile.Text = dialog.FileName;
		}

		private void FormAddProjectWizard_FormClosing( object sender, FormClosingEventArgs e )
		{
			if ( DialogResult == DialogResult.OK && radioButtonOpen.Checked && !File.Exists( textBoxFile.Text ) )
			{
				MessageBox.Show( Localizer.Instance.Translate( "Choose an existing project file to open." ) );
				e.Cancel = true;
			}
		}
	}
}
