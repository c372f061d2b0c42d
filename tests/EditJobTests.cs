using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ProjectControls;
using ProjectLib;
using ProjectManagerUI;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
	// Jobs 13-24 (editing data) along the paths the window takes.
	public class EditJobTests
	{
		// Job 15: "New Task..." on the Subtasks tab of an open task editor opens a second editor; after its
		// OK the subtask is added and posted, so the first editor's subtask list (which refreshes on
		// ProjectDataChanged) shows it, and the new task posts its own later changes.
		[Fact]
		public void SubTaskAddedFromTheTaskEditorIsPosted()
		{
			ProjectManager manager = NewManager();
			Milestone milestone = manager.AddProject("P").AddMilestone("M", DateTime.Today);
			Task parent = milestone.AddTask("Parent", manager.LoggedInUser);
			List<EditType> posts = new List<EditType>();
			manager.ProjectDataChanged += delegate(Guid id, long version, PostType postType, EditType editType, object data) { posts.Add(editType); };

			if (null == ProjectMainForm.TaskFormList) ProjectMainForm.TaskFormList = new List<FormTask>();
			ProjectMainForm.AddTask(manager, null, null, EditModeType.Edit, parent, parent.SubTasks, null, false);
			FormTask editor = ProjectMainForm.TaskFormList[ProjectMainForm.TaskFormList.Count - 1];
			Control<TextBox>(editor, "textBoxName").Text = "Child";
			Control<Button>(editor, "buttonOK").PerformClick();

			Assert.Single(parent.SubTasks);
			Task child = parent.SubTasks[0];
			Assert.Equal("Child", child.TaskName);
			Assert.Contains(EditType.Add, posts);

			posts.Clear();
			child.IncreaseRating();
			Assert.Single(posts);
		}

		// Job 24: the report surface offers "Change..." once a report handles BulkChange, and the button
		// raises it.
		[Fact]
		public void ReportSurfaceChangeButtonRaisesBulkChange()
		{
			using (Form host = new Form())
			{
				ReportSurfaceControl surface = new ReportSurfaceControl();
				host.Controls.Add(surface);
				host.Show();
				Button change = Control<Button>(surface, "buttonChange");
				Assert.False(change.Visible);
				int raised = 0;
				surface.BulkChange += delegate { raised++; };
				Assert.True(change.Visible);
				change.PerformClick();
				Assert.Equal(1, raised);
			}
		}
			// Job 22: attachments of the whole file, from the overview's context menu in the project tree
		// (the overview node's tag is the string "overview").
		[Fact]
		public void OverviewMenuOpensTheFileAttachments()
		{
			ProjectManager manager = NewManager();
			UserControlTaskTree tree = Get<UserControlTaskTree>(MainWindow(manager), "_projectTree");
			{
				ContextMenuStrip overview = Get<ContextMenuStrip>(tree, "contextMenuStripOverview");
				ToolStripItem attachments = null;
				foreach (ToolStripItem item in overview.Items)
					if (item.Name == "attachmentsToolStripMenuItem") attachments = item;
				Assert.NotNull(attachments);

				Set(tree, "_manager", manager);
				Set(tree, "_lastSelected", "overview");
				bool shown = false;
				Answer<FormAttachments>(f => { shown = true; f.Close(); });
				attachments.PerformClick();
				Assert.True(shown);
			}
		}

		// Job 16: Trash Completed Tasks, confirmed, removes the completed tasks of the current milestone
		// only, and the file is changed.
		[Fact]
		public void TrashCompletedTasksRemovesTheCompletedTasksOfTheCurrentMilestone()
		{
			ProjectManager manager = NewManager();
			Project project = manager.AddProject("P");
			Milestone milestone = project.AddMilestone("M", DateTime.Today);
			Task open = milestone.AddTask("open", manager.LoggedInUser);
			milestone.AddTask("done", manager.LoggedInUser).SetCompleted(true, manager.LoggedInUser);
			Milestone other = project.AddMilestone("Other", DateTime.Today);
			other.AddTask("done elsewhere", manager.LoggedInUser).SetCompleted(true, manager.LoggedInUser);
			manager.CurrentMilestone = milestone;
			manager.Dirty = false;

			AnswerMessageBox(DialogResult.OK);
			Get<ToolStripMenuItem>(MainWindow(manager), "trashCompletedTasksToolStripMenuItem").PerformClick();

			Assert.Equal(new List<Task> { open }, milestone.GetTaskList(null));
			Assert.Single(other.TaskList);
			Assert.True(manager.Dirty);
		}

		// Job 21: a task's comments (from a task summary) in FormComments: Add writes one in FormComment,
		// by the logged-in user; Edit changes its text.
		[Fact]
		public void CommentsAreAddedAndEditedInTheTasksCommentsWindow()
		{
			ProjectManager manager = NewManager();
			Task task = manager.AddProject("P").AddMilestone("M", DateTime.Today).AddTask("T", manager.LoggedInUser);
			Answer<FormComments>(f =>
			{
				ToolStrip tools = Control<ToolStrip>(f, "toolStripComments");
				Answer<FormComment>(c => { Control<TextBox>(c, "textBoxComment").Text = "first"; Control<Button>(c, "buttonOK").PerformClick(); });
				tools.Items["toolStripButtonAdd"].PerformClick();
				ListView list = Control<ListView>(f, "listViewComments");
				list.Items[0].Selected = true;
				Answer<FormComment>(c =>
				{
					Assert.Equal("first", Control<TextBox>(c, "textBoxComment").Text);
					Control<TextBox>(c, "textBoxComment").Text = "changed";
					Control<Button>(c, "buttonOK").PerformClick();
				});
				tools.Items["toolStripButtonEdit"].PerformClick();
				Assert.Equal("changed", list.Items[0].Text);
				f.Close();
			});

			ProjectMainForm.EditComments(manager, task, EditModeType.Edit);

			Comment comment = Assert.Single(task.GetComments());
			Assert.Equal("changed", comment.Text);
			Assert.Same(manager.LoggedInUser, comment.CreatedBy);
		}

		// Job 14: Copy to Clipboard puts the current milestone and its tasks, by rating, as text.
		[Fact]
		public void CopyMilestoneToClipboardListsItsTasksByRating()
		{
			ProjectManager manager = NewManager();
			DateTime due = new DateTime(2030, 1, 31);
			Milestone milestone = manager.AddProject("P").AddMilestone("Beta", due);
			milestone.AddTask("low", manager.LoggedInUser).Rating = -1;
			Task high = milestone.AddTask("high", manager.LoggedInUser);
			high.Rating = 2;
			high.Notes = "first";
			manager.CurrentMilestone = milestone;

			Get<ToolStripMenuItem>(MainWindow(manager), "copyToClipboardToolStripMenuItem").PerformClick();

			string text = Clipboard.GetText();
			Assert.StartsWith("Milestone: Beta\nDue: " + due.ToLongDateString() + "\n", text);
			Assert.Contains("(2) high - Due on: ", text);
			Assert.Contains("Notes: first\n", text);
			Assert.True(text.IndexOf("(2) high") < text.IndexOf("(-1) low"));
		}

		// The task editor as the main window opens it for a task.
		static FormTask Editor(ProjectManager manager, Task task)
		{
			if (null == ProjectMainForm.TaskFormList) ProjectMainForm.TaskFormList = new List<FormTask>();
			ProjectMainForm.EditTask(manager, null, task, EditModeType.Edit, null, false);
			return ProjectMainForm.TaskFormList[ProjectMainForm.TaskFormList.Count - 1];
		}

		// Job 15: a user who may only read tasks gets the editor's subtask and linked-task lists read-only
		// too, though the editor was opened for editing.
		[Fact]
		public void AReadOnlyUsersTaskEditorListsAreReadOnly()
		{
			ProjectManager manager = NewManager();
			Task parent = manager.AddProject("P").AddMilestone("M", DateTime.Today).AddTask("Parent", manager.LoggedInUser);
			manager.LoggedInUser.Role.ChangePermission("", manager.PermissionDefinitions.GetDefinition("edit_tasks"), PermissionType.Read);
			if (null == ProjectMainForm.TaskFormList) ProjectMainForm.TaskFormList = new List<FormTask>();
			ProjectMainForm.AddTask(manager, null, null, EditModeType.Edit, parent, parent.SubTasks, null, false);
			FormTask editor = ProjectMainForm.TaskFormList[ProjectMainForm.TaskFormList.Count - 1];
			Assert.Equal(EditModeType.ReadOnly, Get<ProjectPlugins.ProjectTaskView>(editor, "_taskView").Mode);
			Assert.Equal(EditModeType.ReadOnly, Get<ProjectPlugins.ProjectTaskView>(editor, "_linkedTaskView").Mode);
			editor.Close();
		}

		// Job 15: a new subtask started from a milestone has no parent task; its editor opens for it as for
		// a task of that milestone.
		[Fact]
		public void ANewSubtaskOfAMilestoneOpensWithNoParent()
		{
			ProjectManager manager = NewManager();
			Milestone milestone = manager.AddProject("P").AddMilestone("M", DateTime.Today);
			if (null == ProjectMainForm.TaskFormList) ProjectMainForm.TaskFormList = new List<FormTask>();
			FormTask editor = new FormTask { ProjectManager = manager, Lister = milestone, SubTask = true, Mode = EditModeType.Edit };
			editor.Show();
			Assert.Equal("None", Control<TextBox>(editor, "textBoxParentTask").Text);
			Assert.Equal("M", Control<TextBox>(editor, "textBoxMilestone").Text);
			editor.Close();
		}

		// Job 15: a single digit typed into the task editor's Rating box is kept on OK (Mono's NumericUpDown
		// left it out of Value), and a typed estimate is kept with Use Manual checked.
		[Fact]
		public void TypedRatingAndEstimateAreKeptOnOk()
		{
			ProjectManager manager = NewManager();
			Task task = manager.AddProject("P").AddMilestone("M", DateTime.Today).AddTask("T", manager.LoggedInUser);
			FormTask editor = Editor(manager, task);
			Control<NumericUpDown>(editor, "numericUpDownRating").Text = "7";
			Control<NumericUpDown>(editor, "numericManDays").Text = "3";
			Control<Button>(editor, "buttonOK").PerformClick();

			Assert.Equal(7, task.Rating);
			Assert.Equal(TimeSpan.FromDays(3), task.ManualEstimate);
			Assert.True(task.UseManualEstimate);
		}

		// Job 15: a day typed into Due that falls before Start is held at Start (Mono's picker set it
		// unchecked, which ended the program), and the task keeps Due = Start.
		[Fact]
		public void DueTypedBeforeStartIsHeldAtStart()
		{
			ProjectManager manager = NewManager();
			Task task = manager.AddProject("P").AddMilestone("M", new DateTime(2027, 1, 31)).AddTask("T", manager.LoggedInUser);
			task.Start = task.Due = new DateTime(2027, 1, 15);
			FormTask editor = Editor(manager, task);
			DateTimePicker due = Control<DateTimePicker>(editor, "dateTimePickerDue");
			Application.DoEvents();
			// The day part clicked, then "05" typed, as the window hands them on.
			foreach (int[] input in new[] { new[] { 0x201, 1, (10 << 16) | 28 }, new[] { 0x202, 0, (10 << 16) | 28 }, new[] { 0x102, '0', 0 }, new[] { 0x102, '5', 0 } })
			{
				Message m = Message.Create(due.Handle, input[0], (IntPtr)input[1], (IntPtr)input[2]);
				due.WindowTarget.OnMessage(ref m);
			}
			Control<Button>(editor, "buttonOK").PerformClick();
			Assert.Equal(new DateTime(2027, 1, 15), task.Due);
		}
	}
}
