/*
 * Builds one small file and drives each view through Surface, Subscriber, Render, Open and
 * RefreshData, then reads the rows back from the DataGridView or ListView the view places on its
 * surface. Views take a milestone, task, project, parameter object or null, and the tests check
 * how each choice selects rows. Every test calls MakeFile first, so the shared static fields start
 * fresh each time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ProjectDataLayer;
using ProjectLib;
using ProjectPlugins;
using ProjectSettings;
using SelroVik;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
	// The views of the main window, driven as the window drives them: Surface, Subscriber, Open, Render and
	// RefreshData, then read back from the grid they put on the surface.
	public class ViewsTests
	{
		/// <summary>
		/// Keeps every message a view sends to its subscriber, in arrival order.
		/// </summary>
		class Recorder : ISubscriber
		{
			public List<TaskSummaryMessage> Messages = new List<TaskSummaryMessage>();
			public void Signal(object sender, Type type, object data) { Messages.Add((TaskSummaryMessage)data); }
		}

		/// <summary>
		/// Shared by all tests and rebuilt by MakeFile; xUnit doesn't run the tests of one class in
		/// parallel, so they don't overwrite each other.
		/// </summary>
		static ProjectManager manager;
		static Project project;
		static Milestone design, build;
		static Task spec, review, kickoff, sub;

		/// <summary>
		/// Design is two days overdue, Build is due in nine days, and Old is archived. Design holds
		/// three tasks: Write spec (assigned to alice, rating 3, subtask Draft), Review spec
		/// (rating -1) and Kickoff (completed, rating left unset).
		/// </summary>
		static void MakeFile()
		{
			manager = NewManager();
			User alice = new User();
			alice.UserName = "alice";
			manager.AddUser(alice);
			project = manager.AddProject("Apollo");
			manager.CurrentProject = project;
			design = project.AddMilestone("Design", DateTime.Today.AddDays(-2));
			build = project.AddMilestone("Build", DateTime.Today.AddDays(9));
			project.AddMilestone("Old", DateTime.Today.AddDays(1)).Archived = true;
			spec = design.AddTask("Write spec", alice);
			spec.AssignedUser = alice;
			spec.Rating = 3;
			review = design.AddTask("Review spec", alice);
			review.Rating = -1;
			kickoff = design.AddTask("Kickoff", alice);
			kickoff.SetCompleted(true, alice);
			sub = new Task("Draft", alice);
			spec.AddSubTask(sub);
			build.AddTask("Code", alice);
		}

		/// <summary>
		/// Depth first through nested controls; returns the first grid found, or null when there is
		/// none.
		/// </summary>
		static DataGridView Grid(Control surface)
		{
			foreach (Control c in surface.Controls)
			{
				if (c is DataGridView) return (DataGridView)c;
				DataGridView inner = Grid(c);
				if (null != inner) return inner;
			}
			return null;
		}

		static List<string> Column(DataGridView grid, string column)
		{
			List<string> values = new List<string>();
			// Convert.ToString turns a null cell into "", so empty cells compare equal to "".
			foreach (DataGridViewRow row in grid.Rows) values.Add(Convert.ToString(row.Cells[column].Value));
			return values;
		}

		[Fact]
		public void TaskViewListsAMilestoneTheSubtasksOfATaskOrAGivenList()
		{
			MakeFile();
			// Stored before Open, so the next assertion shows that Open applies the saved width
			// for this list's name.
			ProjectManagerSettings.Settings.GetProjectGridColumnSizes("TestTaskList").ColumnWidthName = 222;
			Recorder recorder = new Recorder();
			Panel surface = new Panel();
			ProjectTaskView view = new ProjectTaskView();
			((ProjectTaskBase)view).Surface = surface;
			((ProjectTaskBase)view).Subscriber = recorder;
			((ProjectTaskBase)view).Render(null, new List<ITaskExporter>());
			((ProjectTaskBase)view).Open("TestTaskList");
			DataGridView grid = Grid(surface);
			Assert.Equal(222, grid.Columns["TaskName"].Width);

			// A milestone lists its tasks by rating, with owner and completion.
			view.RefreshData(manager, design);
			// Sorted by rating, highest first: 3, then Kickoff's unset 0, then -1. Only Write spec
			// has an assigned user, and only Kickoff is complete.
			Assert.Equal(new[] { "Write spec", "Kickoff", "Review spec" }, Column(grid, "TaskName"));
			Assert.Equal(new[] { "alice", "", "" }, Column(grid, "Assigned"));
			Assert.Equal(new[] { "3", "0", "-1" }, Column(grid, "Rating"));
			Assert.Equal(new[] { "0", "100", "0" }, Column(grid, "PercentComplete"));

			// Nothing given: the current milestone.
			manager.CurrentMilestone = build;
			// With null, the view falls back to the manager's current milestone, Build.
			view.RefreshData(manager, null);
			Assert.Equal(new[] { "Code" }, Column(grid, "TaskName"));

			// A task given lists its subtasks.
			view.RefreshData(manager, spec);
			Assert.Equal(new[] { "Draft" }, Column(grid, "TaskName"));

			ProjectTaskViewParameter parameter = new ProjectTaskViewParameter();
			parameter.TaskList = new List<Task> { review, sub };
			// An explicit list keeps its own order; Draft reports Design, its parent task's
			// milestone.
			view.RefreshData(manager, parameter);
			Assert.Equal(new[] { "Review spec", "Draft" }, Column(grid, "TaskName"));
			Assert.Equal(new[] { "Design", "Design" }, Column(grid, "Milestone"));

			grid.Columns["TaskName"].Width = 150;
			// Close writes the changed width back under the same name.
			view.Close("TestTaskList");
			Assert.Equal(150, ProjectManagerSettings.Settings.GetProjectGridColumnSizes("TestTaskList").ColumnWidthName);
		}

		[Fact]
		public void MilestoneViewListsTheProjectsOpenMilestonesByDueDate()
		{
			MakeFile();
			Panel surface = new Panel();
			ProjectMilestoneView view = new ProjectMilestoneView();
			view.Surface = surface;
			view.Subscriber = new Recorder();
			view.Render(null, null);
			view.Open("TestMilestones");
			// Old is left out because it is archived, even though its due date falls between the
			// other two; Design (due two days ago) comes before Build (due in nine days).
			view.RefreshData(manager, project);
			DataGridView grid = Grid(surface);
			Assert.Equal(new[] { "Design", "Build" }, Column(grid, "Name"));
			Assert.Equal(DateTime.Today.AddDays(9), grid.Rows[1].Cells["Due"].Value);
		}

		[Fact]
		public void NoteViewListsTheNotesOfTheCurrentProject()
		{
			MakeFile();
			project.AddNote("Minutes", "We met.");
			Panel surface = new Panel();
			ProjectNoteView view = new ProjectNoteView();
			view.Surface = surface;
			view.Render(manager, null);
			// No project is passed, so the note comes from the current project set in MakeFile.
			view.RefreshData(manager, null);
			ListView list = (ListView)surface.Controls[0].Controls.Find("listViewNotes", true)[0];
			Assert.Single(list.Items);
			Assert.Equal("Minutes", list.Items[0].SubItems[1].Text);
		}

		[Fact]
		public void DataLayerRowsCarryTheTaskAndItsPlace()
		{
			MakeFile();
			// Rows come back in the order of the list given, so row 1 is Kickoff, the completed
			// task.
			DataSetTasksView set = new DataLayerTasks(manager).GetTaskDataSetView(new List<Task> { spec, kickoff });
			Assert.Equal(2, set.TaskView.Count);
			Assert.Equal("Write spec", set.TaskView[0].TaskName);
			Assert.Equal("Apollo", set.TaskView[0].Project);
			Assert.Equal("Design", set.TaskView[0].Milestone);
			Assert.Equal(100, set.TaskView[1].PercentComplete);

			DataSetMilestonesView milestones = new DataLayerMilestones(manager).GetMilestoneDataSetView(new List<Milestone> { design });
			Assert.Equal("Design", milestones.MilestoneView[0].Name);
			Assert.False(milestones.MilestoneView[0].Completed);
		}
	}
}
