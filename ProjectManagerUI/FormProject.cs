/*
 * Load fills the owner list and shows either the given project or a fresh one's defaults, and
 * locks the form when Mode is read-only. On OK, FormClosing checks the name and dates, then copies
 * every field into the project, creating it when none was set. The caller must set ProjectManager,
 * Project and Mode before showing the form, and reads Project afterwards to get a newly made one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ProjectLib;
using TSGlobalize;

namespace ProjectManagerUI
{
	/// <summary>
	/// Adds or edits a project: name, code, priority, dates, owner, mission and whether it is
	/// archived. A null Project makes a new one on OK, which the caller adds to the manager; an
	/// existing project takes the fields on OK and posts the change.
	/// </summary>
	public partial class FormProject : Form
	{
		private ProjectManager _manager;
		/// <summary>
		/// Stays null for a new project until OK creates it; the Project getter then hands it back
		/// to the caller.
		/// </summary>
		private Project _project;
		private EditModeType _mode;

		public FormProject()
		{
			InitializeComponent();
			Localizer.Instance.TranslateControls( this );
		}

		public ProjectManager ProjectManager
		{
			set { _manager = value; }
		}

		public Project Project
		{
			get { return _project; }
			set { _project = value; }
		}

		public EditModeType Mode
		{
			set { _mode = value; }
		}

		private void FormProject_Load( object sender, EventArgs e )
		{
			comboBoxOwner.Items.Clear();
			// The default user goes first, outside the name sort applied to the rest.
			comboBoxOwner.Items.Add( _manager.DefaultUser );
			List<User> users = _manager.GetUserList();
			users.Sort( new GenericUserComparerName() );
			foreach ( User user in users )
				comboBoxOwner.Items.Add( user );

			Project project = _project;
			if ( null == project )
			{
				// A new project shows the defaults of a fresh one, owned by the logged-in user.
				project = new Project();
				project.Owner = _manager.LoggedInUser;
				Text = Localizer.Instance.Translate( "New Project" );
			}
			else
				Text = Localizer.Instance.Translate( "Project - " ) + project.ProjectName;

			textBoxName.Text = project.ProjectName;
			textBoxCode.Text = project.ProjectCode;
			// Setting Value outside Minimum..Maximum throws, so the priority is clamped: with the
			// designer range 0..1000, a stored 1500 shows as 1000 and -3 as 0.
			numericPriority.Value = Math.Max( numericPriority.Minimum, Math.Min( numericPriority.Maximum, project.ProjectPriority ) );
			dateTimePickerStart.Value = project.ProjectStartDate;
			dateTimePickerFinish.Value = project.ProjectFinishDate;
			// If the owner is not among the items, nothing is selected and OK would store a null
			// owner.
			comboBoxOwner.SelectedItem = project.Owner;
			checkBoxArchived.Checked = project.Archived;
			textBoxMission.Text = project.ProjectMission;

			if ( _mode == EditModeType.ReadOnly )
			{
				// Text boxes become read-only rather than disabled, so their text can still be
				// selected; Cancel, relabelled Done, is the only button left.
				foreach ( Control control in Controls )
				{
					if ( control is TextBox )
						( control as TextBox ).ReadOnly = true;
					else if ( control != buttonCancel && !( control is System.Windows.Forms.Label ) )
						control.Enabled = false;
				}
				buttonOK.Visible = false;
				buttonCancel.Text = Localizer.Instance.Translate( "Done" );
			}
		}

		private void FormProject_FormClosing( object sender, FormClosingEventArgs e )
		{
			if ( DialogResult != DialogResult.OK )
				return;

			if ( textBoxName.Text.Trim().Length == 0 )
			{
				MessageBox.Show( Localizer.Instance.Translate( "You need to enter a Project name." ) );
				textBoxName.Focus();
				e.Cancel = true;
				return;
			}
			// Only the date parts are compared, so start and finish on the same day pass.
			if ( dateTimePickerFinish.Value.Date < dateTimePickerStart.Value.Date )
			{
				MessageBox.Show( Localizer.Instance.Translate( "The finish date cannot be before the start date." ) );
				dateTimePickerFinish.Focus();
				e.Cancel = true;
				return;
			}

			bool added = ( null == _project );
			if ( added )
				_project = new Project();

			_project.ProjectName = textBoxName.Text.Trim();
			_project.ProjectCode = textBoxCode.Text;
			_project.ProjectPriority = (int)numericPriority.Value;
			_project.ProjectStartDate = dateTimePickerStart.Value.Date;
			_project.ProjectFinishDate = dateTimePickerFinish.Value.Date;
			_project.Owner = comboBoxOwner.SelectedItem as User;
			_project.Archived = checkBoxArchived.Checked;
			_project.ProjectMission = textBoxMission.Text;

			// A new project is not posted here; the caller adds it to the manager.
			if ( !added )
				_project.Post( PostType.Record, EditType.Modify );
		}
	}
}
