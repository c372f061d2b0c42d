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
				Answer<FormAttachments>(f => { shown = true; f.Close(); });
				attachments.PerformClick();
				Assert.True(shown);
			}
		}
	}
}
