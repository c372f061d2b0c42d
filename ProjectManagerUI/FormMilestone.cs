/*
 * Sets up one milestone dialog and reads it back. The caller sets Milestone, Filter, Mode and
 * DefaultDueDate before showing it. Load copies either the default due date or the milestone's
 * fields into the controls, and locks them in ReadOnly mode. On OK, FormClosing rejects a blank
 * name, creates the milestone if there was none, then copies every field back, so after OK the
 * Milestone property holds the result.
 */
using System;
using System.Windows.Forms;

using ProjectLib;
using TSGlobalize;

namespace ProjectManagerUI
{
	/// <summary>
	/// Adds or edits a milestone: name, due date, group, priority, notes and whether it is
	/// archived. A null Milestone makes a new one on OK, due on DefaultDueDate and carrying the
	/// Filter label, which the caller adds to its project; an existing milestone takes the fields
	/// on OK and posts the change.
	/// </summary>
	public partial class FormMilestone : Form
	{
		private ProjectManager _manager;
		private Milestone _milestone;
		private ProjectLib.Label _filter;
		private EditModeType _mode;
		/// <summary>
		/// Defaults to today, so a new milestone opens due today when DefaultDueDate is never set.
		/// </summary>
		private DateTime _defaultDueDate = DateTime.Today;

		public FormMilestone()
		{
			InitializeComponent();
			Localizer.Instance.TranslateControls( this );
		}

		public ProjectManager Manager
		{
			set { _manager = value; }
		}

		public Milestone Milestone
		{
			get { return _milestone; }
			set { _milestone = value; }
		}

		public ProjectLib.Label Filter
		{
			set { _filter = value; }
		}

		public EditModeType Mode
		{
			set { _mode = value; }
		}

		public DateTime DefaultDueDate
		{
			set { _defaultDueDate = value; }
		}

		private void FormMilestone_Load( object sender, EventArgs e )
		{
			if ( null == _milestone )
			{
				Text = Localizer.Instance.Translate( "New Milestone" );
				dateTimePickerDue.Value = _defaultDueDate;
			}
			else
			{
				Text = Localizer.Instance.Translate( "Milestone - " ) + _milestone.Name;
				textBoxName.Text = _milestone.Name;
				dateTimePickerDue.Value = _milestone.Due;
				textBoxGroup.Text = _milestone.Tag;
				// NumericUpDown throws when Value is outside Minimum..Maximum, so the stored
				// priority is clamped; with a range of 0 to 10, a stored 12 shows as 10 and is
				// saved as 10 on OK.
				numericPriority.Value = Math.Max( numericPriority.Minimum, Math.Min( numericPriority.Maximum, _milestone.Priority ) );
				textBoxNotes.Text = _milestone.Notes;
				checkBoxArchived.Checked = _milestone.Archived;
			}

			if ( _mode == EditModeType.ReadOnly )
			{
				textBoxName.ReadOnly = true;
				textBoxGroup.ReadOnly = true;
				textBoxNotes.ReadOnly = true;
				dateTimePickerDue.Enabled = false;
				numericPriority.Enabled = false;
				checkBoxArchived.Enabled = false;
				buttonOK.Visible = false;
				buttonCancel.Text = Localizer.Instance.Translate( "Done" );
			}
		}

		private void FormMilestone_FormClosing( object sender, FormClosingEventArgs e )
		{
			// Cancel or the close box leaves the milestone untouched.
			if ( DialogResult != DialogResult.OK )
				return;

			if ( textBoxName.Text.Trim().Length == 0 )
			{
				MessageBox.Show( Localizer.Instance.Translate( "You need to enter a Milestone name." ) );
				textBoxName.Focus();
				// Cancelling the close keeps the dialog open with the typed fields.
				e.Cancel = true;
				return;
			}

			bool added = ( null == _milestone );
			if ( added )
			{
				_milestone = new Milestone();
				// The Filter label is added only on creation; editing an existing milestone never
				// adds it.
				if ( null != _filter )
					_milestone.AddLabel( _filter );
			}

			_milestone.Name = textBoxName.Text.Trim();
			// Date drops the picker's time of day.
			_milestone.Due = dateTimePickerDue.Value.Date;
			_milestone.Tag = textBoxGroup.Text;
			_milestone.Priority = (int)numericPriority.Value;
			_milestone.Notes = textBoxNotes.Text;
			_milestone.Archived = checkBoxArchived.Checked;

			if ( !added )
				_milestone.Post( PostType.Record, EditType.Modify );
		}
	}
}
