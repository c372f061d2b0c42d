/*
 * Edits a task's notes in a resizable dialog whose size is kept in the settings under
 * "FormTaskNotesSize". The caller must set Task and Mode before showing it, because Load reads
 * both. Closing with OK copies the text back to the task.
 */
using System;
using System.Windows.Forms;

using ProjectLib;
using ProjectSettings;
using TSGlobalize;

namespace ProjectManagerUI
{
	/// <summary>
	/// A large editor for a task's notes. OK writes the text back to the task; read-only mode only
	/// shows it.
	/// </summary>
	public partial class FormTaskNotes : Form
	{
		private Task _task;
		private ProjectManager _manager;
		private EditModeType _mode;

		public FormTaskNotes()
		{
			InitializeComponent();
			Localizer.Instance.TranslateControls( this );
		}

		public Task Task
		{
			set { _task = value; }
		}

		public ProjectManager Manager
		{
			set { _manager = value; }
		}

		public EditModeType Mode
		{
			set { _mode = value; }
		}

		private void FormTaskNotes_Load( object sender, EventArgs e )
		{
			Size = ProjectManagerSettings.Settings.GetSize( "FormTaskNotesSize", Size );

			Text = Localizer.Instance.Translate( "Notes - " ) + _task.TaskName;
			textBoxNotes.Text = _task.Notes;
			// Puts the caret at the start rather than leaving the loaded text selected.
			textBoxNotes.Select( 0, 0 );

			if ( _mode == EditModeType.ReadOnly )
			{
				textBoxNotes.ReadOnly = true;
				buttonOK.Visible = false;
				buttonCancel.Text = Localizer.Instance.Translate( "Done" );
			}
		}

		private void FormTaskNotes_FormClosed( object sender, FormClosedEventArgs e )
		{
			ProjectManagerSettings.Settings.SetSize( "FormTaskNotesSize", Size );

			// Cancel, or Done in read-only mode, leaves the task's notes unchanged.
			if ( DialogResult == DialogResult.OK )
				_task.Notes = textBoxNotes.Text;
		}
	}
}
