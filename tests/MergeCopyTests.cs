/*
 * Checks how ProjectMergeManager folds one project file into another and how ProjectCopyManager
 * copies projects into a different file. Each test builds a ProjectManager through the model and
 * gets a second copy of it through SaveAndLoad, so both sides share Ids. It then changes either
 * side, runs the manager and asserts on the target's objects. Merge matches objects by Id, and
 * users also by name. Copy makes fresh Ids and brings labels, roles and users only when asked,
 * once each.
 */
using System;
using ProjectLib;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
	// ProjectMergeManager and ProjectCopyManager (009) on project files built through the model and
	// read back as FileProjectStore does.
	public class MergeCopyTests
	{
		[Fact]
		public void MergeTakesTheNewerVersionAndAddsWhatTheTargetLacks()
		{
			ProjectManager target = NewManager();
			Project project = target.AddProject("Website");
			Milestone milestone = project.AddMilestone("Beta", DateTime.Today);
			Task design = milestone.AddTask("Design", target.DefaultUser);
			Task build = milestone.AddTask("Build", target.DefaultUser);
			// The same file opened elsewhere.
			ProjectManager source = SaveAndLoad(target);
			// The source milestone is looked up with the target's Ids, which the round trip keeps.
			Milestone sourceMilestone = source.Projects[project.Id].Milestones[milestone.Id];

			// Conflict by version: each side changed one task more often than the other side did.
			Task sourceDesign = sourceMilestone.TaskList[design.Id];
			sourceDesign.TaskName = "Design (source)";
			sourceDesign.Notes = "from the source";
			design.TaskName = "Design (target)";
			Task sourceBuild = sourceMilestone.TaskList[build.Id];
			sourceBuild.TaskName = "Build (source)";
			build.TaskName = "Build (target)";
			build.Notes = "from the target";
			// A label the target lacks, and a task and a project it lacks.
			ProjectLib.Label urgent = source.AddLabel("urgent");
			sourceDesign.AddLabel(urgent);
			Task test = sourceMilestone.AddTask("Test", source.DefaultUser);
			test.AddLabel(urgent);
			Project other = source.AddProject("Other");

			// Design had two changes in the source against one in the target, so the source's
			// name, notes and version win. Build had one against two, so the target's stay.
			new ProjectMergeManager().Merge(source, target);

			Assert.Equal("Design (source)", design.TaskName);
			Assert.Equal("from the source", design.Notes);
			Assert.Equal(sourceDesign.Version, design.Version);
			Assert.Equal("Build (target)", build.TaskName);
			Assert.Equal("from the target", build.Notes);
			ProjectLib.Label label = target.Labels[urgent.Id];
			Assert.Equal("urgent", label.Name);
			Assert.Same(label, design.Labels[0]);
			Task merged = milestone.TaskList[test.Id];
			Assert.Same(label, merged.Labels[0]);
			// The merged task's creator resolves to the target's own default User object, not to a
			// copy taken from the source.
			Assert.Same(target.DefaultUser, merged.CreatedBy);
			Assert.Equal("Other", target.Projects[other.Id].ProjectName);
			Assert.Same(milestone, target.Projects[project.Id].Milestones[milestone.Id]);
			Assert.True(target.Dirty);

			// Merging the same file again changes nothing more.
			new ProjectMergeManager().Merge(SaveAndLoad(source), target);
			// Three tasks (Design, Build, Test), two projects (Website, Other) and one label
			// remain. The repeat adds nothing because every object is already matched by Id.
			Assert.Equal(3, milestone.TaskList.Count);
			Assert.Equal(2, target.Projects.Count);
			Assert.Single(target.Labels);
		}

		[Fact]
		public void CopyMakesNewObjectsAndDropsLabelsTheTargetLacksUnlessAsked()
		{
			ProjectManager template = NewManager();
			Role dev = template.AddRole(new Role { Name = "Dev" });
			User bob = new User { UserName = "bob", Password = "pw", Role = dev };
			template.AddUser(bob);
			ProjectLib.Label review = template.AddLabel("review");
			Project project = template.AddProject("Template");
			Task task = project.AddMilestone("Start", DateTime.Today).AddTask("Kick-off", bob);
			task.AssignedUser = bob;
			task.AddLabel(review);
			ProjectManager source = SaveAndLoad(template);

			// Without labels and users: the copy goes without them.
			ProjectManager target = NewManager();
			new ProjectCopyManager().Copy(source, source.GetProjectList(), target, false, false, false, true);
			Task copied = target.GetEntireTaskList()[0];
			// Copies get new Ids, so copying the same projects again adds projects instead of
			// matching them.
			Assert.NotEqual(task.Id, copied.Id);
			Assert.NotEqual(project.Id, target.GetProjectList()[0].Id);
			Assert.Equal("Kick-off", copied.TaskName);
			Assert.Empty(copied.Labels);
			Assert.Null(copied.AssignedUser);
			Assert.Empty(target.Labels);

			// With everything: the label, role and user come along, once, however often it is copied.
			new ProjectCopyManager().Copy(source, source.GetProjectList(), target, true, true, true, true);
			new ProjectCopyManager().Copy(source, source.GetProjectList(), target, true, true, true, true);
			// One project from the first copy plus two from the full copies makes three. The
			// label, user and role are matched by then and added only once.
			Assert.Equal(3, target.Projects.Count);
			Assert.Single(target.Labels);
			Assert.Single(target.Users);
			Assert.Single(target.Roles);
			User copiedBob = target.GetUserList()[0];
			Assert.Equal("Dev", copiedBob.Role.Name);
			Assert.Same(target.Roles[copiedBob.Role.Id], copiedBob.Role);
			foreach (Task t in target.GetEntireTaskList())
			{
				// The task from the first copy was made without labels or users, so it is passed
				// over.
				if (t == copied)
					continue;
				Assert.Same(target.GetLabelList()[0], t.Labels[0]);
				Assert.Same(copiedBob, t.AssignedUser);
			}
			// Authentication by name and password returns the copied user, which shows that the
			// password came along.
			Assert.Same(copiedBob, target.AuthenticateUser(new User { UserName = "bob", Password = "pw" }));
		}

		[Fact]
		public void MergeMapsASameNamedUserToTheTargetsUser()
		{
			// Two files made apart, each with its own "bob" (other Ids).
			ProjectManager target = NewManager();
			User bob = new User { UserName = "bob" };
			target.AddUser(bob);
			ProjectManager source = NewManager();
			User theirBob = new User { UserName = "Bob" };
			source.AddUser(theirBob);
			source.AddProject("Theirs").AddMilestone("M", DateTime.Today).AddTask("Paint", theirBob).AssignedUser = theirBob;

			// The source's user is named "Bob" and the target's "bob". The name match ignores
			// case, so the target keeps one user and the task is assigned to it.
			new ProjectMergeManager().Merge(SaveAndLoad(source), target);

			Assert.Same(bob, Assert.Single(target.Users).Value);
			Assert.Same(bob, target.GetEntireTaskList()[0].AssignedUser);
		}
	}
}
