/*
 * Drives the main window's dialogs through their own controls and then checks the project model
 * they wrote to. Most tests start from a new manager from NewManager. Each registers an answer for
 * a dialog before the call that shows it modally, then asserts on the project, user or task. When
 * a refusal raises a message box, its answer is queued before the button press that triggers it,
 * and a later Visible check shows the dialog stayed open. Tests that use the users dialog first
 * make sure the shared static settings object exists.
 */
using System;
using System.Windows.Forms;
using ProjectLib;
using ProjectManagerUI;
using ProjectSettings;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
	// The dialogs of the main window (010) whose own rules carry a job, driven as the main window opens
	// them: a modal dialog is answered by filling its controls and pressing its button once it shows.
	public class DialogsTests
	{
		/// <summary>
		/// Finds the named button and clicks it through PerformClick, so the form's own click
		/// handlers run as they would for a user's click.
		/// </summary>
		static void Press(Form form, string button)
		{
			Control<Button>(form, button).PerformClick();
		}

		[Fact]
		public void AddProjectReturnsTheProjectTypedIntoFormProject()
		{
			ProjectManager manager = NewManager();
			// The answer is queued before AddProject because the dialog is modal, and the call
			// does not return until the form has closed.
			Answer<FormProject>(f =>
			{
				Control<TextBox>(f, "textBoxName").Text = "Website";
				Control<TextBox>(f, "textBoxCode").Text = "W1";
				Press(f, "buttonOK");
			});

			Project added = ProjectMainForm.AddProject(manager, null);

			Assert.NotNull(added);
			Assert.Equal("Website", added.ProjectName);
			Assert.Equal("W1", added.ProjectCode);
			// The new project is owned by the logged-in user and is in the manager's list, not
			// just returned.
			Assert.Same(manager.LoggedInUser, added.Owner);
			Assert.Contains(added, manager.GetProjectList());
		}

		[Fact]
		public void EditProjectWritesTheFieldsBackAndAnArchivedCurrentProjectGoesBackToTheOverview()
		{
			ProjectManager manager = NewManager();
			Project project = manager.AddProject("Old");
			// The project is made current and Dirty is cleared, so the later assertions can only
			// pass if the edit itself changed them.
			manager.CurrentProject = project;
			manager.Dirty = false;
			Answer<FormProject>(f =>
			{
				// The dialog opens filled from the project, which is checked before any field is
				// overwritten.
				Assert.Equal("Old", Control<TextBox>(f, "textBoxName").Text);
				Control<TextBox>(f, "textBoxName").Text = "New";
				Control<TextBox>(f, "textBoxMission").Text = "Ship it";
				Control<DateTimePicker>(f, "dateTimePickerFinish").Value = new DateTime(2030, 1, 31);
				Control<CheckBox>(f, "checkBoxArchived").Checked = true;
				Press(f, "buttonOK");
			});

			ProjectMainForm.EditProject(manager, null, project, EditModeType.Edit);

			Assert.Equal("New", project.ProjectName);
			Assert.Equal("Ship it", project.ProjectMission);
			Assert.Equal(new DateTime(2030, 1, 31), project.ProjectFinishDate);
			Assert.True(project.Archived);
			// Because the archived project was the current one, no project stays current
			// afterwards.
			Assert.Null(manager.CurrentProject);
			Assert.True(manager.Dirty);
		}

		[Fact]
		public void FormProjectCancelAndReadOnlyChangeNothing()
		{
			ProjectManager manager = NewManager();
			Project project = manager.AddProject("Kept");
			Answer<FormProject>(f =>
			{
				Control<TextBox>(f, "textBoxName").Text = "Changed";
				Press(f, "buttonCancel");
			});
			// Cancel after typing leaves the project as it was.
			ProjectMainForm.EditProject(manager, null, project, EditModeType.Edit);
			Assert.Equal("Kept", project.ProjectName);

			Answer<FormProject>(f =>
			{
				// In ReadOnly mode OK is hidden and the fields cannot be typed into, so Cancel is
				// the only way out.
				Assert.False(Control<Button>(f, "buttonOK").Visible);
				Assert.True(Control<TextBox>(f, "textBoxName").ReadOnly);
				Press(f, "buttonCancel");
			});
			ProjectMainForm.EditProject(manager, null, project, EditModeType.ReadOnly);
			Assert.Equal("Kept", project.ProjectName);
		}

		[Fact]
		public void AddMilestoneUsesTheDefaultDueDateAndTheLabelFilter()
		{
			ProjectManager manager = NewManager();
			Project project = manager.AddProject("P");
			ProjectLib.Label filter = manager.AddLabel("release");
			DateTime due = new DateTime(2031, 5, 6);
			Answer<FormMilestone>(f =>
			{
				// The due date passed to AddMilestone is the picker's starting value; only the
				// Date part is compared, so a time of day on the picker does not matter.
				Assert.Equal(due, Control<DateTimePicker>(f, "dateTimePickerDue").Value.Date);
				Control<TextBox>(f, "textBoxName").Text = "Beta";
				Press(f, "buttonOK");
			});

			Milestone added = ProjectMainForm.AddMilestone(manager, project, filter, EditModeType.Edit, due);

			Assert.Equal("Beta", added.Name);
			Assert.Equal(due, added.Due);
			// The label passed as the filter ends up on the new milestone, which is also
			// registered in the project by its Id.
			Assert.True(added.HasLabel(filter));
			Assert.True(project.Milestones.ContainsKey(added.Id));
		}

		[Fact]
		public void FormLabelsAddsRenamesAndDeletesLabelsAndRaisesLabelChanged()
		{
			ProjectManager manager = NewManager();
			Milestone milestone = manager.AddProject("P").AddMilestone("M", DateTime.Today);
			Task task = milestone.AddTask("T", manager.LoggedInUser);
			// The final count of 3 expects one LabelChanged for each of add, rename and delete,
			// and none for the refused duplicate.
			int changes = 0;

			// Shown modeless with Show, so the test can press buttons and read the model between
			// presses; the using block disposes the form.
			using (FormLabels form = new FormLabels())
			{
				form.EditMode = EditModeType.Edit;
				// The handler is attached before any button is pressed, so every change is
				// counted.
				form.LabelChanged += delegate { changes++; };
				form.Manager = manager;
				form.Show();

				Control<TextBox>(form, "textBoxName").Text = "bug";
				Press(form, "buttonAdd");
				// Add keeps the name typed into the box, and the box still holds "bug" for the
				// duplicate attempt below.
				ProjectLib.Label label = Assert.Single(manager.GetLabelList());
				Assert.Equal("bug", label.Name);

				// a second label of the same name is refused
				AnswerMessageBox(DialogResult.OK);
				Press(form, "buttonAdd");
				Assert.Single(manager.GetLabelList());

				Control<TextBox>(form, "textBoxName").Text = "defect";
				Press(form, "buttonRename");
				Assert.Equal("defect", label.Name);

				// deleting takes the label off the items that carry it
				task.AddLabel(label);
				Control<ListBox>(form, "listBoxLabels").SelectedItem = label;
				// The delete asks for confirmation, which is answered OK.
				AnswerMessageBox(DialogResult.OK);
				Press(form, "buttonDelete");
				Assert.Empty(manager.GetLabelList());
				Assert.False(task.HasLabel(label));
				form.Close();
			}
			Assert.Equal(3, changes);
		}

		[Fact]
		public void FormLabelSelectAppliesTheTickedLabels()
		{
			ProjectManager manager = NewManager();
			ProjectLib.Label bug = manager.AddLabel("bug");
			ProjectLib.Label feature = manager.AddLabel("feature");
			Task task = manager.AddProject("P").AddMilestone("M", DateTime.Today).AddTask("T", manager.LoggedInUser);
			task.AddLabel(bug);

			// The calls run in order: SetSelection ticks the task's current labels, ShowDialog
			// lets them be changed, and ApplySelection writes the ticks back to the task.
			FormLabelSelect select = new FormLabelSelect();
			select.Manager = manager;
			select.SetSelection(task);
			Answer<FormLabelSelect>(f =>
			{
				CheckedListBox list = Control<CheckedListBox>(f, "checkedListBoxLabels");
				// Items are found by the label object itself, so the ticked state can be read and
				// set per label.
				Assert.True(list.GetItemChecked(list.Items.IndexOf(bug)));
				list.SetItemChecked(list.Items.IndexOf(bug), false);
				list.SetItemChecked(list.Items.IndexOf(feature), true);
				Press(f, "buttonOK");
			});
			Assert.Equal(DialogResult.OK, select.ShowDialog());
			select.ApplySelection(task);

			Assert.False(task.HasLabel(bug));
			Assert.True(task.HasLabel(feature));
		}

		[Fact]
		public void FormUserRefusesATakenUserNameAndFormPasswordNeedsTheCurrentPassword()
		{
			ProjectManager manager = NewManager();
			User ann = new User { UserName = "ann", Password = "old" };
			manager.AddUser(ann);

			FormUser add = new FormUser { Manager = manager, User = null, Mode = EditModeType.Edit };
			Answer<FormUser>(f =>
			{
				// "ANN" is refused even though the stored name is "ann", so the taken-name check
				// ignores case.
				Control<TextBox>(f, "textBoxUserName").Text = "ANN";
				AnswerMessageBox(DialogResult.OK);
				Press(f, "buttonOK");
				// After the refusal the dialog stays open for a corrected name.
				Assert.True(f.Visible);
				Control<TextBox>(f, "textBoxUserName").Text = "bob";
				Press(f, "buttonOK");
			});
			Assert.Equal(DialogResult.OK, add.ShowDialog());
			Assert.Equal("bob", add.User.UserName);
			// A user created with no role gets the manager's default role.
			Assert.Same(manager.DefaultRole, add.User.Role);

			FormPassword password = new FormPassword { User = ann };
			Answer<FormPassword>(f =>
			{
				Control<TextBox>(f, "textBoxOld").Text = "wrong";
				Control<TextBox>(f, "textBoxNew").Text = "new";
				Control<TextBox>(f, "textBoxConfirm").Text = "new";
				AnswerMessageBox(DialogResult.OK);
				Press(f, "buttonOK");
				// A wrong current password leaves the stored password unchanged while the dialog
				// stays open.
				Assert.Equal("old", ann.Password);
				Control<TextBox>(f, "textBoxOld").Text = "old";
				Press(f, "buttonOK");
			});
			Assert.Equal(DialogResult.OK, password.ShowDialog());
			Assert.Equal("new", ann.Password);
			// Logging in with the new password returns the same stored user instance.
			Assert.Same(ann, manager.AuthenticateUser(new User { UserName = "ann", Password = "new" }));
		}

		[Fact]
		public void TheWizardHandsOverItsAnswersAndOpensOnlyAnExistingFile()
		{
			FormAddProjectWizard wizard = new FormAddProjectWizard();
			Answer<FormAddProjectWizard>(f =>
			{
				// Finish starts disabled, and the pages are stepped through with Next before it is
				// pressed.
				Assert.False(Control<Button>(f, "buttonFinish").Enabled);
				Press(f, "buttonNext");
				Control<TextBox>(f, "textBoxMission").Text = "Mission";
				Press(f, "buttonNext");
				Control<TextBox>(f, "textBoxMilestoneName").Text = "M1";
				Control<DateTimePicker>(f, "dateTimePickerMilestoneDue").Value = new DateTime(2032, 2, 2);
				Press(f, "buttonNext");
				Control<TextBox>(f, "textBoxTaskName").Text = "T1";
				Control<TextBox>(f, "textBoxTaskNotes").Text = "Notes";
				Press(f, "buttonFinish");
			});
			Assert.Equal(DialogResult.OK, wizard.ShowDialog());
			Assert.True(wizard.NewProject);
			Assert.Equal("Mission", wizard.MissionStatement);
			Assert.Equal("M1", wizard.MilestoneName);
			Assert.Equal(new DateTime(2032, 2, 2), wizard.MilestoneDueDate);
			Assert.Equal("T1", wizard.TaskName);
			Assert.Equal("Notes", wizard.TaskNotes);

			// GetTempFileName creates a real empty file, so this path exists, while the same path
			// with ".missing" appended does not.
			string file = System.IO.Path.GetTempFileName();
			FormAddProjectWizard open = new FormAddProjectWizard();
			Answer<FormAddProjectWizard>(f =>
			{
				Control<RadioButton>(f, "radioButtonOpen").Checked = true;
				Control<TextBox>(f, "textBoxFile").Text = file + ".missing";
				AnswerMessageBox(DialogResult.OK);
				Press(f, "buttonFinish");
				// A file that does not exist is refused and the wizard stays open.
				Assert.True(f.Visible);
				Control<TextBox>(f, "textBoxFile").Text = file;
				Press(f, "buttonFinish");
			});
			Assert.Equal(DialogResult.OK, open.ShowDialog());
			Assert.False(open.NewProject);
			Assert.Equal(file, open.Info.FileName);
			// The temporary file is removed once the wizard has reported it.
			System.IO.File.Delete(file);
		}

		[Fact]
		public void FormClockEventsAddsAndDeletesEventsOfTheTask()
		{
			ProjectManager manager = NewManager();
			Task task = manager.AddProject("P").AddMilestone("M", DateTime.Today).AddTask("T", manager.LoggedInUser);
			// Dirty is cleared after the task is created, so the final assertion proves the clock
			// events changed it.
			manager.Dirty = false;

			FormClockEvents events = new FormClockEvents { Clockable = task, Mode = EditModeType.Edit };
			Answer<FormClockEvents>(f =>
			{
				// From 9:00 to 11:30 is 150 minutes, the duration checked after the first Add.
				Control<DateTimePicker>(f, "dateTimePickerIn").Value = new DateTime(2030, 1, 1, 9, 0, 0);
				Control<DateTimePicker>(f, "dateTimePickerOut").Value = new DateTime(2030, 1, 1, 11, 30, 0);
				Press(f, "buttonAdd");
				Assert.Equal(TimeSpan.FromMinutes(150), task.GetClockDuration());
				// A second Add with the same pickers makes two events (300 minutes); deleting the
				// first brings the total back to 150.
				Press(f, "buttonAdd");
				ListView list = Control<ListView>(f, "listViewEvents");
				Assert.Equal(2, list.Items.Count);
				list.Items[0].Selected = true;
				AnswerMessageBox(DialogResult.OK);
				Press(f, "buttonDelete");
				Assert.Single(task.GetClockEvents());
				Press(f, "buttonClose");
			});
			events.ShowDialog();

			Assert.Equal(TimeSpan.FromMinutes(150), task.GetClockDuration());
			Assert.True(manager.Dirty);
		}

		[Fact]
		public void ARoleAddedInTheUsersDialogGetsThePermissionChosenForIt()
		{
			ProjectManager manager = NewManager();
			// Settings is shared static state, so it is only created when missing and values set
			// elsewhere are kept.
			if (null == ProjectManagerSettings.Settings) ProjectManagerSettings.Settings = new ProjectManagerSettings();
			FormUsers users = new FormUsers { Manager = manager, Mode = EditModeType.Edit };
			Answer<FormUsers>(f =>
			{
				// The roles tab is selected before its tool strip buttons are used.
				Control<TabControl>(f, "tabControlMain").SelectedTab = Control<TabPage>(f, "tabPageRoles");
				// The FormRole and FormAddPermission answers are each queued before the click that
				// opens their dialog, both inside the modal users dialog.
				Answer<FormRole>(r =>
				{
					Control<TextBox>(r, "textBoxName").Text = "Viewer";
					Press(r, "buttonOK");
				});
				Control<ToolStrip>(f, "toolStripRoles").Items["buttonAddRole"].PerformClick();
				Answer<FormAddPermission>(p =>
				{
					CheckedListBox definitions = Control<CheckedListBox>(p, "checkedListBoxDefinitions");
					// Only edit_tasks is ticked, and it is given None.
					definitions.SetItemChecked(definitions.Items.IndexOf(manager.PermissionDefinitions.GetDefinition("edit_tasks")), true);
					Control<ComboBox>(p, "comboBoxType").SelectedItem = PermissionType.None;
					Press(p, "buttonOK");
				});
				Control<ToolStrip>(f, "toolStrip1").Items["buttonAddAppPermission"].PerformClick();
				Press(f, "buttonOK");
			});
			users.ShowDialog();

			Role viewer = Assert.Single(manager.GetRoleList());
			Assert.Equal("Viewer", viewer.Name);
			Assert.Equal(PermissionType.None, viewer.GetPermission("edit_tasks"));
			// The role's edit_projects permission is Edit, so setting edit_tasks to None did not
			// change it.
			Assert.Equal(PermissionType.Edit, viewer.GetPermission("edit_projects"));
		}

		// Change Permissions with no role selected (none in the list yet) does nothing; once a role is
		// added and selected, it opens as before.
		[Fact]
		public void ChangePermissionsWithNoRoleSelectedDoesNothing()
		{
			ProjectManager manager = NewManager();
			if (null == ProjectManagerSettings.Settings) ProjectManagerSettings.Settings = new ProjectManagerSettings();
			using (FormUsers users = new FormUsers { Manager = manager, Mode = EditModeType.Edit })
			{
				users.Show();
				Control<TabControl>(users, "tabControlMain").SelectedTab = Control<TabPage>(users, "tabPageRoles");
				bool asked = false;
				Answer<FormAddPermission>(p => { asked = true; Press(p, "buttonOK"); });
				ToolStripItem change = Control<ToolStrip>(users, "toolStrip1").Items["buttonAddAppPermission"];
				change.PerformClick();
				// With no role in the list, the permission dialog never opened.
				Assert.False(asked);
				Answer<FormRole>(r => { Control<TextBox>(r, "textBoxName").Text = "Viewer"; Press(r, "buttonOK"); });
				Control<ToolStrip>(users, "toolStripRoles").Items["buttonAddRole"].PerformClick();
				change.PerformClick();
				Assert.True(asked);
			}
		}
	}
}
