/*
 * Exercises the project model through xUnit facts; most of them build their manager with
 * NewManager from TestSupport and then check what the model reports back. ProjectManager.Instance
 * is one static slot that every test shares. For that reason the assembly attribute below turns
 * off parallel runs, and several facts set or clear Instance themselves. Listen hooks a manager's
 * ProjectDataChanged event into a list, so a fact can count and inspect the posts an action
 * raises. The last facts drive the bulk change form by its control names and the subscription hub
 * with a subscriber that leaves while it is being signalled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ProjectLib;
using Xunit;
using static Tests.TestSupport;

// ProjectManager.Instance is static and read by every model object, so test classes must not run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	// The core model (009 ProjectLib) as the program uses it: the project file's object graph, posts,
	// projects/milestones/tasks, completion, clocking, labels, login and permissions, bulk change.
	public class CoreModelTests
	{
		/// <summary>
		/// One recorded ProjectDataChanged call. The version argument is dropped because no fact
		/// reads it.
		/// </summary>
		class Post
		{
			public Guid Id; public PostType PostType; public EditType EditType; public object Data;
		}

		/// <summary>
		/// Call this before the action under test. It returns the live list, so posts raised
		/// afterwards appear in it, and the handler stays attached to the manager from then on.
		/// </summary>
		static List<Post> Listen(ProjectManager manager)
		{
			List<Post> posts = new List<Post>();
			manager.ProjectDataChanged += delegate(Guid id, long version, PostType postType, EditType editType, object data)
			{
				posts.Add(new Post { Id = id, PostType = postType, EditType = editType, Data = data });
			};
			return posts;
		}

		/// <summary>
		/// The creator comes from ProjectManager.Instance at call time. If a fact has swapped
		/// Instance, that may not be the milestone's own manager.
		/// </summary>
		static Task TaskIn(Milestone milestone, string name)
		{
			return milestone.AddTask(name, ProjectManager.Instance.LoggedInUser);
		}

		#region Project file

		[Fact]
		public void ProjectFileGraphIsSavedAndLoadedBackWhole()
		{
			// Every kind of cross-reference is set up here: role, assignee, label, subtask, link,
			// comment, clock event and note label. After the load, each one can then be checked to
			// resolve to the single loaded instance.
			ProjectManager manager = NewManager();
			manager.SecurityEnabled = true;
			Role role = manager.AddRole(new Role { Name = "Dev" });
			// Turns edit_tasks off so the load can be checked to keep a non-default permission,
			// not just the role's name.
			role.ChangePermission("edit_tasks", manager.PermissionDefinitions.GetDefinition("edit_tasks"), PermissionType.None);
			User bob = new User { UserName = "bob", Password = "pw", Role = role };
			manager.AddUser(bob);
			ProjectLib.Label urgent = manager.AddLabel("urgent");
			Project project = manager.AddProject("Website");
			Milestone milestone = project.AddMilestone("Beta", DateTime.Today.AddDays(7));
			Task task = TaskIn(milestone, "Design");
			task.AssignedUser = bob;
			task.AddLabel(urgent);
			Task sub = new Task("Mockups", bob);
			task.AddSubTask(sub);
			Task other = TaskIn(milestone, "Build");
			task.AddLinkedTask(other);
			task.AddComment(new Comment { Text = "first" });
			task.ClockIn();
			task.ClockOut();
			project.AddNote("Idea", "text").AddLabel(urgent);
			manager.CurrentProject = project;
			// Read before the save, because the loaded copy must come back exactly one higher. For
			// example, 4 before gives 5 after.
			long version = manager.SerializationVersion;

			Assert.True(manager.Dirty);
			// The assertion that follows expects the save to clear the original's Dirty flag.
			ProjectManager loaded = SaveAndLoad(manager);

			Assert.False(manager.Dirty);
			Assert.Equal(version + 1, loaded.SerializationVersion);
			Assert.True(loaded.SecurityEnabled);
			Project p = loaded.Projects[project.Id];
			// The selection is the window's, so a loaded file starts with nothing current.
			Assert.Null(loaded.CurrentProject);
			Task t = p.Milestones[milestone.Id].TaskList[task.Id];
			Assert.Equal("Design", t.TaskName);
			// Assert.Same rather than Equal: the assignee must be the very User held in
			// loaded.Users, not a copy made for the task.
			Assert.Same(loaded.Users[bob.Id], t.AssignedUser);
			Assert.Same(loaded.Roles[role.Id], t.AssignedUser.Role);
			Assert.Equal(PermissionType.None, t.AssignedUser.Role.GetPermission("edit_tasks"));
			Assert.Same(loaded.Labels[urgent.Id], t.Labels[0]);
			Assert.Same(t, t.SubTasks[0].ParentTask);
			Assert.Same(p.Milestones[milestone.Id].TaskList[other.Id], t.LinkedTasks[0]);
			Assert.Equal("first", t.GetComments()[0].Text);
			Assert.Single(t.GetClockEvents());
			Assert.Same(loaded.Labels[urgent.Id], p.GetNoteList(null)[0].Labels[0]);
			Assert.False(loaded.Dirty);
		}

		[Fact]
		public void LoadingSetsInstanceWhileLoadingAndGivesBackTheOpenManager()
		{
			ProjectManager manager = NewManager();
			Task task = TaskIn(manager.AddProject("P").AddMilestone("M", DateTime.Today), "T");
			task.AddLabel(manager.AddLabel("L"));
			// A separate open manager sits in Instance during the load. The fact checks that the
			// load gives Instance back to it, while the loaded objects still point at their own
			// manager's default user and labels.
			ProjectManager open = new ProjectManager();
			ProjectManager.Instance = open;

			ProjectManager loaded = SaveAndLoad(manager);

			Assert.Same(open, ProjectManager.Instance);
			Task t = loaded.GetEntireTaskList()[0];
			Assert.Same(loaded.DefaultUser, t.CreatedBy);
			Assert.Same(loaded.GetLabelList()[0], t.Labels[0]);
			// Changes on a loaded task must dirty and post through the loaded manager, not through
			// Instance. The two rating changes below are expected to yield a single post.
			List<Post> posts = Listen(loaded);
			t.Rating = 3;
			t.IncreaseRating();
			Assert.True(loaded.Dirty);
			Assert.False(open.Dirty);
			Assert.Single(posts);

			// With Instance empty, the load leaves its own manager there, so the result and
			// Instance are the same object.
			ProjectManager.Instance = null;
			Assert.Same(SaveAndLoad(manager), ProjectManager.Instance);
		}

		#endregion

		#region Posts

		[Fact]
		public void ObjectChangesArePostedThroughTheManager()
		{
			ProjectManager manager = NewManager();
			Milestone milestone = manager.AddProject("P").AddMilestone("M", DateTime.Today);
			// Cleared first, so the Dirty check after the add proves the add set it.
			manager.Dirty = false;
			List<Post> posts = Listen(manager);

			Task task = TaskIn(milestone, "T");

			Assert.True(manager.Dirty);
			Post post = posts[posts.Count - 1];
			Assert.Equal(PostType.Record, post.PostType);
			Assert.Equal(EditType.Add, post.EditType);
			// The Add post carries the milestone that received the task, not the task itself.
			Assert.Same(milestone, post.Data);

			// Locking posts an EditType.Locked change yet leaves Dirty false, so locking alone
			// does not mark the file for saving.
			manager.Dirty = false;
			task.Locked = true;
			Assert.False(manager.Dirty);
			Assert.Equal(EditType.Locked, posts[posts.Count - 1].EditType);
		}

		[Fact]
		public void SuspendedPostsAreHeldAndResumeSendsOnePost()
		{
			ProjectManager manager = NewManager();
			Milestone milestone = manager.AddProject("P").AddMilestone("M", DateTime.Today);
			List<Post> posts = Listen(manager);

			// Suspension is counted: two suspends need two resumes, and nothing reaches listeners
			// until the count is back to zero, not even a ForcePost.
			manager.SuspendPostNotification();
			manager.SuspendPostNotification();
			TaskIn(milestone, "A");
			manager.ForcePost(PostType.Bulk, EditType.Modify, null);
			manager.ResumePostNotification(true);
			Assert.Empty(posts);
			// The final resume sends one Resumed post in place of the held add and bulk posts.
			manager.ResumePostNotification(true);

			Assert.Single(posts);
			Assert.Equal(PostType.Resumed, posts[0].PostType);
			// Once resumed, PostProjectManagerChanges posts at once with PostType.Manager.
			manager.PostProjectManagerChanges();
			Assert.Equal(PostType.Manager, posts[1].PostType);
		}

		[Fact]
		public void CurrentSelectionRaisesEventsUnlessMuted()
		{
			ProjectManager manager = NewManager();
			Project project = manager.AddProject("P");
			int raised = 0;
			manager.CurrentProjectChanged += delegate { raised++; };

			// While PostAllCurrentChanges is off, setting the project raises nothing. Once it is
			// on, one of the two null sets must stay silent for the count to be 1.
			manager.PostAllCurrentChanges = false;
			manager.CurrentProject = project;
			manager.PostAllCurrentChanges = true;
			manager.CurrentProject = null;
			manager.CurrentProject = null;

			Assert.Equal(1, raised);
		}

		#endregion

		#region Projects, milestones, tasks

		[Fact]
		public void ProjectsAreAddedClonedAndDeleted()
		{
			ProjectManager manager = NewManager();
			ProjectLib.Label label = manager.AddLabel("L");
			Project project = manager.AddProject("Website");
			project.AddLabel(label);
			Milestone milestone = project.AddMilestone("M", DateTime.Today);
			Task task = TaskIn(milestone, "T");
			task.AddSubTask(new Task("S", manager.DefaultUser));

			// The clone goes back through AddProject and gets a new Id. Its labels stay shared
			// with the original, while its milestones and tasks are new objects, and a cloned
			// subtask's ParentTask points at the cloned task.
			Project clone = manager.AddProject(project.Clone() as Project);
			Assert.Equal(2, manager.GetProjectList().Count);
			Assert.NotEqual(project.Id, clone.Id);
			Assert.Same(label, clone.Labels[0]);
			Milestone cm = clone.GetMilestoneList(null)[0];
			Assert.NotEqual(milestone.Id, cm.Id);
			Task ct = cm.GetTaskList(null)[0];
			Assert.NotSame(task, ct);
			Assert.Equal("S", ct.SubTasks[0].TaskName);
			Assert.Same(ct, ct.SubTasks[0].ParentTask);

			// Deleting the current project also clears the current milestone. The project object
			// is kept with Deleted set but drops out of GetProjectList.
			manager.CurrentProject = project;
			manager.CurrentMilestone = milestone;
			manager.DeleteProject(project);
			Assert.True(project.Deleted);
			Assert.Null(manager.CurrentProject);
			Assert.Null(manager.CurrentMilestone);
			Assert.Single(manager.GetProjectList());
		}

		[Fact]
		public void MilestonesAreClonedAndDeletedWithTheirTasks()
		{
			ProjectManager manager = NewManager();
			Project project = manager.AddProject("P");
			Milestone milestone = project.AddMilestone("M", DateTime.Today);
			Task a = TaskIn(milestone, "A");
			Task b = TaskIn(milestone, "B");

			Milestone clone = project.AddMilestone(milestone.Clone() as Milestone);
			Assert.Equal(2, clone.TaskList.Count);
			// GenericTaskComparerSequence keeps the clone's tasks in their added order, A before
			// B.
			Assert.Equal(new[] { "A", "B" }, clone.GetTaskList(new GenericTaskComparerSequence()).ConvertAll(t => t.TaskName));

			// Deleting a milestone marks its tasks Deleted too, which leaves only the clone in
			// Milestones.
			project.DeleteMilestone(milestone);
			Assert.True(milestone.Deleted && a.Deleted && b.Deleted);
			Assert.Single(project.Milestones);
		}

		[Fact]
		public void TasksAreSequencedRemovedAndMoved()
		{
			ProjectManager manager = NewManager();
			Milestone milestone = manager.AddProject("P").AddMilestone("M", DateTime.Today);
			Task a = TaskIn(milestone, "A");
			Task b = TaskIn(milestone, "B");
			Task c = TaskIn(milestone, "C");
			// A task added through a milestone is no longer New, while one made by its constructor
			// alone still is.
			Assert.False(a.New);
			Assert.True(new Task("x", null).New);

			// RemoveTask returns the number removed: 1 the first time, then 0 for a task already
			// gone, with no exception.
			Assert.Equal(1, milestone.RemoveTask(b, milestone.TaskList));
			Assert.Equal(0, milestone.RemoveTask(b, milestone.TaskList));
			Assert.True(b.Deleted);
			// After B is removed, C is renumbered to 2, so sequence numbers close the gap.
			milestone.ReSequenceTasks();
			Assert.Equal(2, c.Sequence);

			// ChangeTaskParent(a, c) makes c a subtask of a. The milestone's top-level TaskList
			// then holds one task, GetEntireTaskList still counts both, and the path string reads
			// the parent first.
			new ProjectHelper(manager).ChangeTaskParent(a, c);
			Assert.Same(a, c.ParentTask);
			Assert.Single(milestone.TaskList);
			Assert.Equal(2, milestone.GetEntireTaskList(null).Count);
			Assert.Same(milestone, new ProjectHelper(manager).GetTaskMilestone(c));
			Assert.Equal("A > C", c.GetFullTaskPathString(" > ", false, -1));
		}

		[Fact]
		public void LinkedTasksAreAddedAndRemovedThroughTheLinkedList()
		{
			ProjectManager manager = NewManager();
			Milestone milestone = manager.AddProject("P").AddMilestone("M", DateTime.Today);
			Task a = TaskIn(milestone, "A");
			Task b = TaskIn(milestone, "B");

			((ITaskLister)a).AddTask(b, a.LinkedTasks);
			a.AddLinkedTask(b);
			Assert.Single(a.LinkedTasks);
			Assert.Empty(a.SubTasks);

			// Removing from the linked list only unlinks; b is not marked Deleted as a removal
			// from the milestone would do.
			Assert.Equal(1, a.RemoveTask(b, a.LinkedTasks));
			Assert.Empty(a.LinkedTasks);
			Assert.False(b.Deleted);
		}

		[Fact]
		public void CompletionFollowsTheSubtasks()
		{
			ProjectManager manager = NewManager();
			Milestone milestone = manager.AddProject("P").AddMilestone("M", DateTime.Today);
			Task parent = TaskIn(milestone, "Parent");
			Task sub = new Task("Sub", manager.DefaultUser);
			parent.AddSubTask(sub);
			Assert.False(parent.IsSubTasksComplete());
			Assert.False(milestone.IsComplete);

			sub.SetCompleted(true, manager.DefaultUser);
			Assert.True(parent.IsSubTasksComplete());
			// Passing null as the user completes the parent with no CompletedBy, and the subtask
			// keeps its own completer.
			parent.SetCompleted(true, null);
			Assert.Null(parent.CompletedBy);
			Assert.Same(manager.DefaultUser, sub.CompletedBy);
			Assert.True(milestone.IsComplete);
			// Counts include subtasks: parent plus sub give 2 total and 2 complete, and 1 of those
			// is a subtask.
			MilestoneCountStruct counts = milestone.MilestoneCounts;
			Assert.Equal(2, counts.TotalNumberTasks);
			Assert.Equal(2, counts.TotalNumberComplete);
			Assert.Equal(1, counts.SubCompleteCount);

			// Reopening the sub clears its completer and leaves one task incomplete.
			sub.SetCompleted(false, null);
			Assert.Null(sub.CompletedBy);
			Assert.Equal(1, milestone.MilestoneCounts.TotalNumberIncomplete);
		}

		[Fact]
		public void CompletingARecurringTaskAddsTheNextOne()
		{
			ProjectManager manager = NewManager();
			Milestone milestone = manager.AddProject("P").AddMilestone("M", DateTime.Today);
			Task task = TaskIn(milestone, "Backup");
			task.Due = new DateTime(2026, 3, 1);
			task.Recurrence = true;
			task.RecurrenceDays = 7;
			// With RecurrenceSetting 1 and RecurrenceDays 7, completing the task adds an open copy
			// whose due date is 7 days after the original's.
			task.RecurrenceSetting = 1;

			task.SetCompleted(true, manager.DefaultUser);

			Assert.Equal(2, milestone.TaskList.Count);
			Task next = milestone.GetTaskList(new GenericTaskComparerSequence())[1];
			Assert.Equal("Backup", next.TaskName);
			Assert.Equal(new DateTime(2026, 3, 8), next.Due);
			Assert.False(next.Completed);
		}

		[Fact]
		public void RatingsAndRatingLevels()
		{
			ProjectManager manager = NewManager();
			Task task = TaskIn(manager.AddProject("P").AddMilestone("M", DateTime.Today), "T");
			task.IncreaseRating();
			task.IncreaseRating();
			// GetRatingLevel takes the top of the scale, the bottom, and then the rating. The
			// fixed values below map 0 to Normal, -1 to Low and -2 to Lowest, and two increases
			// must reach Highest.
			Assert.Equal(RatingLevel.Highest, manager.GetRatingLevel(2, -2, task.Rating));
			task.DecreaseRating();
			Assert.Equal(RatingLevel.High, manager.GetRatingLevel(2, -2, task.Rating));
			Assert.Equal(RatingLevel.Normal, manager.GetRatingLevel(2, -2, 0));
			Assert.Equal(RatingLevel.Low, manager.GetRatingLevel(2, -2, -1));
			Assert.Equal(RatingLevel.Lowest, manager.GetRatingLevel(2, -2, -2));
		}

		[Fact]
		public void CostsAndTimesRollUp()
		{
			ProjectManager manager = NewManager();
			Project project = manager.AddProject("P");
			Task parent = TaskIn(project.AddMilestone("M", DateTime.Today), "Parent");
			Task sub = new Task("Sub", null);
			parent.AddSubTask(sub);
			parent.Cost = 100;
			sub.Cost = 40;
			sub.OverrideCalculatedCost = true;
			sub.Complexity = manager.Complexities[1];
			parent.ManualEstimate = TimeSpan.FromHours(5);

			// Estimated cost adds the subtask's cost to the parent's own: 100 + 40 = 140.
			Assert.Equal(140m, manager.GetTaskEstimatedCost(parent));
			// While the parent is not overridden, its calculated cost is only the overridden
			// subtask's 40, and the project total equals that.
			Assert.Equal(40m, manager.GetTaskCalculatedCost(parent));
			Assert.Equal(40m, manager.GetProjectCalculatedCost(project));
			parent.OverrideCalculatedCost = true;
			// Once the parent overrides too, its own 100 counts again: 100 + 40 = 140.
			Assert.Equal(140m, manager.GetTaskCalculatedCost(parent));
			// The computed estimate here is one hour; the 5-hour manual estimate is used only
			// after UseManualEstimate is set.
			Assert.Equal(TimeSpan.FromHours(1), parent.GetEstimatedTime());
			parent.UseManualEstimate = true;
			Assert.Equal(TimeSpan.FromHours(5), manager.GetTaskEstimatedTime(parent));
		}

		#endregion

		#region Clocking and labels

		[Fact]
		public void ClockingInAndOutRecordsEvents()
		{
			ProjectManager manager = NewManager();
			Project project = manager.AddProject("P");
			Task task = TaskIn(project.AddMilestone("M", DateTime.Today), "T");

			task.ClockIn();
			// A second ClockIn while already clocked in adds no event, so only one is recorded.
			task.ClockIn();
			Assert.True(task.IsClockedIn() && task.ClockedIn);
			Assert.Single(task.GetClockEvents());
			task.ClockOut();
			Assert.False(task.IsClockedIn());
			Assert.True(task.GetClockEvents()[0].Completed);
			task.ClockIn();
			task.ClockOut();
			List<ClockEvent> events = task.GetClockEvents();
			Assert.Equal(2, events.Count);
			// The times are set by hand so the total is known: 2 h + 30 min = 150 minutes, shown
			// as 0d:2h:30m.
			events[0].ClockInTime = events[0].ClockOutTime.AddHours(-2);
			events[1].ClockInTime = events[1].ClockOutTime.AddMinutes(-30);
			Assert.Equal(TimeSpan.FromMinutes(150), task.GetClockDuration());
			Assert.Equal("0d:2h:30m", task.GetClockDurationString());

			// Projects clock in and out on their own as well as tasks.
			project.ClockIn();
			Assert.True(project.IsClockedIn());
			project.ClockOut();
			Assert.False(project.IsClockedIn());
		}

		[Fact]
		public void LabelsAreAppliedFoundAndDeleted()
		{
			ProjectManager manager = NewManager();
			ProjectLib.Label a = manager.AddLabel("a");
			ProjectLib.Label b = manager.AddLabel("b");
			Task task = TaskIn(manager.AddProject("P").AddMilestone("M", DateTime.Today), "T");
			task.AddLabel(a);
			// The repeated label is ignored, so the string reads a,b rather than a,a,b.
			task.AddLabel(a);
			task.AddLabel(b);
			Assert.Equal("a,b", task.GetLabelString());
			Assert.Equal("a,b", manager.GetLabelString(task.Labels));
			Assert.True(task.HasAnyLabel(new LabelList { b }));

			// Deleting a label from the manager also takes it off the task.
			manager.DeleteLabel(b);
			Assert.False(task.HasAnyLabel(new LabelList { b }));
			Assert.Equal(new[] { "a" }, manager.GetLabelList().ConvertAll(l => l.Name));
		}

		#endregion

		#region Login and permissions

		[Fact]
		public void UsersLogInByNameAndPassword()
		{
			ProjectManager manager = NewManager();
			User ann = new User { UserName = "Ann", Password = "secret" };
			manager.AddUser(ann);
			// A user added without a role gets the manager's DefaultRole.
			Assert.Same(manager.DefaultRole, ann.Role);

			// The name matches regardless of case ("Ann" against "ann"). A wrong password returns
			// null and leaves the logged-in user unchanged.
			Assert.Null(manager.AuthenticateUser(new User { UserName = "ann", Password = "wrong" }));
			Assert.Same(manager.DefaultUser, manager.LoggedInUser);
			Assert.Same(ann, manager.AuthenticateUser(new User { UserName = "ann", Password = "secret" }));
			Assert.Same(ann, manager.LoggedInUser);
			// The default user cannot log in by name.
			Assert.Null(manager.AuthenticateUser(new User { UserName = "Default" }));

			manager.MakeDefaultLoggedIn();
			Assert.Same(manager.DefaultUser, manager.LoggedInUser);
			// The default user can be found by id but is not listed among the users.
			Assert.DoesNotContain(manager.DefaultUser, manager.GetUserList());
			Assert.Same(manager.DefaultUser, manager.GetUserByID(manager.DefaultUser.Id));
			manager.DeleteUser(ann);
			Assert.Null(manager.GetUserByID(ann.Id));
		}

		[Fact]
		public void PermissionsComeFromTheRole()
		{
			ProjectManager manager = NewManager();
			Role viewer = manager.AddRole(new Role { Name = "Viewer" });
			viewer.ChangePermission("edit_tasks", manager.PermissionDefinitions.GetDefinition("edit_tasks"), PermissionType.None);
			User user = new User { UserName = "v", Role = viewer };
			manager.AddUser(user);

			Assert.Equal(PermissionType.None, user.Role.GetPermission("edit_tasks"));
			// A permission the role never changed reads as Edit.
			Assert.Equal(PermissionType.Edit, user.Role.GetPermission("edit_projects"));
			Assert.Equal(PermissionType.Edit, manager.DefaultUser.Role.GetPermission("edit_tasks"));

			// Deleting a role moves its users back to DefaultRole, which is not listed in
			// GetRoleList.
			manager.DeleteRole(viewer);
			Assert.Empty(manager.GetRoleList());
			Assert.Same(manager.DefaultRole, user.Role);
		}

		#endregion

		#region Bulk change

		[Fact]
		public void BulkChangeAppliesTheTickedChangesToEveryTask()
		{
			ProjectManager manager = NewManager();
			ProjectLib.Label label = manager.AddLabel("bulk");
			Project project = manager.AddProject("P");
			Milestone m1 = project.AddMilestone("M1", DateTime.Today);
			Milestone m2 = project.AddMilestone("M2", DateTime.Today.AddDays(1));
			List<Task> tasks = new List<Task> { TaskIn(m1, "A"), TaskIn(m1, "B") };
			List<Post> posts = Listen(manager);
			// Cleared after the setup, so the final Dirty check concerns the bulk change alone.
			manager.Dirty = false;

			using (TaskBulkChangeForm form = new TaskBulkChangeForm())
			{
				form.Manager = manager;
				// Controls are looked up by name string, so these names must match the form's
				// fields.
				Control<NumericUpDown>(form, "numericUpDownRating").Value = 5;
				Control<TextBox>(form, "textBoxKey").Text = "K1";
				Control<ComboBox>(form, "comboBoxMilestone").SelectedItem = m2;
				Control<ListBox>(form, "listBoxLabels").SelectedItem = label;
				// Index 1 of the completed box must mean completing the tasks, as the Completed
				// and CompletedBy checks below require.
				Control<ComboBox>(form, "comboBoxCompleted").SelectedIndex = 1;
				Assert.False(form.ChangeDueDate);

				// Apply returns true once it has changed the tasks. Both tasks move to m2 and take
				// the rating, key, label and completion, all under a single Bulk post.
				Assert.True(new BulkChangeManager { Manager = manager }.Apply(manager, form, tasks));
			}

			foreach (Task task in tasks)
			{
				Assert.Equal(5, task.Rating);
				Assert.Equal("K1", task.Key);
				Assert.True(task.HasLabel(label));
				Assert.True(task.Completed);
				Assert.Same(manager.DefaultUser, task.CompletedBy);
				Assert.True(m2.TaskList.ContainsKey(task.Id));
			}
			Assert.Empty(m1.TaskList);
			Assert.Single(posts);
			Assert.Equal(PostType.Bulk, posts[0].PostType);
			// The file is changed, so it is saved and asked about on exit.
			Assert.True(manager.Dirty);
		}

		[Fact]
		public void BulkChangeOfOtherItemsDoesNothing()
		{
			ProjectManager manager = NewManager();
			BulkChangeManager bulk = new BulkChangeManager { Manager = manager };
			// An item type other than Task, and an empty task list, both return false.
			Assert.False(bulk.BulkChange(typeof(Note), new List<Note> { new Note() }));
			Assert.False(bulk.BulkChange(typeof(Task), new List<Task>()));
		}

		[Fact]
		public void AttachmentFileChangesOnlyTheEnding()
		{
			// Only the file's own ending becomes .pmz: a folder named x.pmd on the way is left
			// alone, and a name with no ending gets one added.
			Assert.Equal(System.IO.Path.Combine("x.pmd", "plan.pmz"), ProjectHelper.GetAttachmentFile(System.IO.Path.Combine("x.pmd", "plan.pmd")));
			Assert.Equal("plan.pmz", ProjectHelper.GetAttachmentFile("plan"));
		}

		[Fact]
		public void HoverSummaryOfATaskWithoutCreator()
		{
			// No one logged in: the task has no creator.
			ProjectManager manager = new ProjectManager();
			ProjectManager.Instance = manager;
			Task task = manager.AddProject("P").AddMilestone("M", DateTime.Today).AddTask("T", null);
			// The summary must still be built with no creator. The empty name leaves two spaces
			// before "on".
			Assert.Contains("Created By:  on", new ProjectHelper(manager).GetTaskSummaryString(task));
		}

		/// <summary>
		/// A subscriber that counts its signals and unsubscribes from the hub inside Signal, which
		/// changes the hub's list while the hub is notifying.
		/// </summary>
		class Once : SelroVik.ISubscriber
		{
			public SelroVik.Subscription Hub; public int Signals;
			public void Signal(object sender, Type type, object data) { Signals++; Hub.Unsubscribe(this); }
		}

		// A report's subscriber that unsubscribes itself when signalled; the others are still signalled.
		[Fact]
		public void ASubscriberMayUnsubscribeWhenSignalled()
		{
			SelroVik.Subscription hub = new SelroVik.Subscription();
			Once first = new Once { Hub = hub }, second = new Once { Hub = hub };
			hub.Subscribe(first);
			hub.Subscribe(second);
			hub.NotifySubscribers(typeof(BulkChangeManager), null);
			// The second subscriber is signalled once, even though the first removed itself during
			// the same notification.
			Assert.Equal(1, second.Signals);
		}

		#endregion
	}
}
