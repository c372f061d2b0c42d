using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using ProjectControls;
using ProjectLib;
using ProjectManagerUI;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
	// Jobs 13-24 (editing data) along the paths the window takes, where those paths were mended.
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

		// Job 24: a bulk change marks the file changed, so it is saved and asked about on exit.
		[Fact]
		public void BulkChangeMarksTheFileChanged()
		{
			ProjectManager manager = NewManager();
			Milestone milestone = manager.AddProject("P").AddMilestone("M", DateTime.Today);
			List<Task> tasks = new List<Task> { milestone.AddTask("A", manager.LoggedInUser) };
			manager.Dirty = false;

			using (TaskBulkChangeForm form = new TaskBulkChangeForm())
			{
				form.Manager = manager;
				Control<NumericUpDown>(form, "numericUpDownRating").Value = 3;
				Assert.True(new BulkChangeManager { Manager = manager }.Apply(manager, form, tasks));
			}
			Assert.Equal(3, tasks[0].Rating);
			Assert.True(manager.Dirty);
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
			// Not loaded (Load needs the main window's settings), so it is not disposed either: its
			// Dispose closes the views that Load builds.
			UserControlTaskTree tree = new UserControlTaskTree();
			GC.SuppressFinalize(tree);
			{
				ContextMenuStrip overview = (ContextMenuStrip)typeof(UserControlTaskTree).GetField("contextMenuStripOverview", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tree);
				ToolStripItem attachments = null;
				foreach (ToolStripItem item in overview.Items)
					if (item.Name == "attachmentsToolStripMenuItem") attachments = item;
				Assert.NotNull(attachments);

				typeof(UserControlTaskTree).GetField("_manager", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(tree, manager);
				typeof(UserControlTaskTree).GetField("_lastSelected", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(tree, "overview");
				bool shown = false;
				EventHandler idle = null;
				idle = delegate
				{
					foreach (Form open in Application.OpenForms)
					{
						if (open is FormAttachments && open.Visible)
						{
							Application.Idle -= idle;
							shown = true;
							open.Close();
							return;
						}
					}
				};
				Application.Idle += idle;
				attachments.PerformClick();
				Assert.True(shown);
			}
		}

		// Job 15: a day typed into Due that falls before Start is held at Start (Mono's picker set it
		// unchecked, which ended the program), and the task keeps Due = Start.
		[Fact]
		public void DueTypedBeforeStartIsHeldAtStart()
		{
			ProjectManager manager = NewManager();
			Task task = manager.AddProject("P").AddMilestone("M", new DateTime(2027, 1, 31)).AddTask("T", manager.LoggedInUser);
			task.Start = task.Due = new DateTime(2027, 1, 15);
			if (null == ProjectMainForm.TaskFormList) ProjectMainForm.TaskFormList = new List<FormTask>();
			ProjectMainForm.EditTask(manager, null, task, EditModeType.Edit, null, false);
			FormTask editor = ProjectMainForm.TaskFormList[ProjectMainForm.TaskFormList.Count - 1];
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
