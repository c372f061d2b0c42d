using System;
using System.Collections.Generic;

namespace ProjectLib
{
	/// <summary>
	/// Merges one project file (source) into another (target) by Id and version: what the target
	/// lacks is moved over from the source, and an object both hold takes the source's data when the
	/// source's copy is newer (higher Version; on equal Versions, later LastModified), as mergeLabels
	/// does. Nothing is removed from the target. References of the moved objects (users, roles,
	/// labels, complexities, linked tasks) are pointed at the target's own instances. The source is
	/// used up: its objects may end up in the target.
	/// </summary>
	public class ProjectMergeManager
	{
		private ProjectManager _source;
		private ProjectManager _target;
		private MergeResult _mergeResult;

		public ProjectMergeManager()
		{
		}

		/// <summary>
		/// Posts of the target are held back during the merge; one manager post follows it, so every
		/// view rebuilds.
		/// </summary>
		public void Merge(ProjectManager source, ProjectManager target)
		{
			_source = source;
			_target = target;
			_mergeResult = new MergeResult();

			target.SuspendPostNotification();
			try
			{
				mergeLabelList();
				mergeRoles();
				mergeUsers();
				foreach (Project project in source.GetProjectList())
					mergeProject(project);
				relinkTasks();
			}
			finally
			{
				target.ResumePostNotification();
			}
			target.PostProjectManagerChanges();
		}

		#region Helpers

		private static bool isNewer(BaseObject source, BaseObject target)
		{
			if (source.Version != target.Version)
				return source.Version > target.Version;
			return source.LastModified > target.LastModified;
		}

		/// <summary>
		/// The target's user of the same Id, else of the same name (case ignored, as ProjectCopyManager
		/// matches); the source's default user becomes the target's.
		/// </summary>
		private User mapUser(User user)
		{
			if (null == user)
				return null;
			if (user == _source.DefaultUser || user.Id == _source.DefaultUser.Id)
				return _target.DefaultUser;
			User found = _target.GetUserByID(user.Id);
			if (null == found)
				found = _target.GetUserList().Find(delegate(User u) { return string.Equals(u.UserName, user.UserName, StringComparison.OrdinalIgnoreCase); });
			return (null != found) ? found : user;
		}

		private Role mapRole(Role role)
		{
			if (null == role)
				return null;
			if (role == _source.DefaultRole || role.Id == _source.DefaultRole.Id)
				return _target.DefaultRole;
			return _target.Roles.ContainsKey(role.Id) ? _target.Roles[role.Id] : role;
		}

		/// <summary>
		/// The target's complexity of the same Id, else of the same index.
		/// </summary>
		private ComplexityUnit mapComplexity(ComplexityUnit unit)
		{
			if (null == unit)
				return null;
			foreach (ComplexityUnit mine in _target.Complexities)
			{
				if (mine.Id == unit.Id)
					return mine;
			}
			foreach (ComplexityUnit mine in _target.Complexities)
			{
				if (mine.Index == unit.Index)
					return mine;
			}
			return unit;
		}

		/// <summary>
		/// Gives the object the target's instances of the labels it carries (all labels of the
		/// source are in the target after mergeLabelList).
		/// </summary>
		private void copyLabels(ProjectObject source, ProjectObject target)
		{
			List<Label> labels = new List<Label>(source.Labels);
			target.Labels.Clear();
			foreach (Label label in labels)
			{
				if (_target.Labels.ContainsKey(label.Id))
					target.Labels.Add(_target.Labels[label.Id]);
			}
		}

		/// <summary>
		/// Makes an object moved from the source part of the target: it posts to the target and
		/// refers to the target's users. Its Version is kept.
		/// </summary>
		private void adopt(BaseObject obj)
		{
			obj.Unsubscribe(_source);
			obj.Subscribe(_target);
			obj.CreatedBy = mapUser(obj.CreatedBy);
			obj.LastUpdatedBy = mapUser(obj.LastUpdatedBy);
		}

		private void adoptMilestone(Milestone milestone)
		{
			adopt(milestone);
			copyLabels(milestone, milestone);
			foreach (Task task in milestone.GetTaskList(null))
				adoptTask(task);
		}

		private void adoptTask(Task task)
		{
			adopt(task);
			task.SuspendVersionUpdate();
			copyLabels(task, task);
			task.AssignedUser = mapUser(task.AssignedUser);
			task.CompletedBy = mapUser(task.CompletedBy);
			task.Complexity = mapComplexity(task.Complexity);
			task.ResumeVersionUpdate();
			foreach (Task sub in task.SubTasks)
				adoptTask(sub);
		}

		private void adoptNote(Note note)
		{
			adopt(note);
			copyLabels(note, note);
		}

		#endregion

		#region Labels, roles and users

		private void mergeLabelList()
		{
			foreach (Label label in _source.GetLabelList())
			{
				if (!_target.Labels.ContainsKey(label.Id))
				{
					adopt(label);
					_target.Labels.Add(label.Id, label);
				}
				else
				{
					Label mine = _target.Labels[label.Id];
					if (isNewer(label, mine))
					{
						mine.SuspendVersionUpdate();
						mine.Name = label.Name;
						mine.ResumeVersionUpdate();
						mine.Version = label.Version;
					}
				}
			}
		}

		/// <summary>
		/// A role is rebuilt through Imitate, so its permissions refer to the target's definitions.
		/// </summary>
		private void mergeRoles()
		{
			foreach (Role role in _source.GetRoleList())
			{
				if (!_target.Roles.ContainsKey(role.Id))
				{
					Role copy = new Role();
					copy.Imitate(role, _target, _source);
					copy.Id = role.Id;
					copy.Version = role.Version;
					_target.AddRole(copy);
				}
				else
				{
					Role mine = _target.Roles[role.Id];
					if (isNewer(role, mine))
					{
						mine.Imitate(role, _target, _source);
						mine.Version = role.Version;
					}
				}
			}
		}

		private void mergeUsers()
		{
			foreach (User user in _source.GetUserList())
			{
				// A user whose name the target already has maps to that user and is not added.
				if (mapUser(user) == user)
				{
					adopt(user);
					user.SuspendVersionUpdate();
					user.Role = mapRole(user.Role);
					user.ResumeVersionUpdate();
					_target.AddUser(user);
				}
				else if (_target.Users.ContainsKey(user.Id))
				{
					User mine = _target.Users[user.Id];
					if (isNewer(user, mine))
					{
						mine.SuspendVersionUpdate();
						mine.UserName = user.UserName;
						mine.Password = user.Password;
						mine.Role = mapRole(user.Role);
						mine.ResumeVersionUpdate();
						mine.Version = user.Version;
					}
				}
			}
		}

		#endregion

		#region Projects, milestones, notes and tasks

		private void mergeProject(Project project)
		{
			if (!_target.Projects.ContainsKey(project.Id))
			{
				adopt(project);
				project.SuspendVersionUpdate();
				copyLabels(project, project);
				project.Owner = mapUser(project.Owner);
				project.ResumeVersionUpdate();
				foreach (Milestone milestone in project.GetMilestoneList(null))
					adoptMilestone(milestone);
				foreach (Note note in project.GetNoteList(null))
					adoptNote(note);
				_target.AddProject(project);
				return;
			}

			Project mine = _target.Projects[project.Id];
			// Adding milestones and notes does not make the target's project newer.
			mine.SuspendVersionUpdate();
			if (isNewer(project, mine))
			{
				mine.ProjectName = project.ProjectName;
				mine.ProjectMission = project.ProjectMission;
				mine.ProjectCode = project.ProjectCode;
				mine.ProjectPriority = project.ProjectPriority;
				mine.ProjectStartDate = project.ProjectStartDate;
				mine.ProjectFinishDate = project.ProjectFinishDate;
				mine.Owner = mapUser(project.Owner);
				mine.Index = project.Index;
				mine.Cost = project.Cost;
				mine.OverrideCalculatedCost = project.OverrideCalculatedCost;
				mine.Archived = project.Archived;
				copyLabels(project, mine);
				mine.Version = project.Version;
			}
			foreach (Milestone milestone in project.GetMilestoneList(null))
			{
				if (mine.Milestones.ContainsKey(milestone.Id))
				{
					mergeMilestone(milestone, mine.Milestones[milestone.Id]);
				}
				else
				{
					adoptMilestone(milestone);
					mine.AddMilestone(milestone);
				}
			}
			foreach (Note note in project.GetNoteList(null))
				mergeNote(note, mine);
			mine.ResumeVersionUpdate();
		}

		private void mergeNote(Note note, Project project)
		{
			foreach (Note mine in project.GetNoteList(null))
			{
				if (mine.Id == note.Id)
				{
					if (isNewer(note, mine))
					{
						mine.Imitate(note, _target, _source);
						mine.Version = note.Version;
					}
					else
					{
						mine.Merge(note, _target, _source, _mergeResult);
					}
					return;
				}
			}
			adoptNote(note);
			project.AddNote(note);
		}

		private void mergeMilestone(Milestone milestone, Milestone mine)
		{
			mine.SuspendVersionUpdate();
			if (isNewer(milestone, mine))
			{
				mine.Name = milestone.Name;
				mine.Due = milestone.Due;
				mine.Tag = milestone.Tag;
				mine.Priority = milestone.Priority;
				mine.Notes = milestone.Notes;
				mine.Index = milestone.Index;
				mine.Cost = milestone.Cost;
				mine.OverrideCalculatedCost = milestone.OverrideCalculatedCost;
				mine.Archived = milestone.Archived;
				copyLabels(milestone, mine);
				mine.Version = milestone.Version;
			}
			foreach (Task task in milestone.GetTaskList(null))
			{
				if (mine.TaskList.ContainsKey(task.Id))
				{
					mergeTask(task, mine.TaskList[task.Id]);
				}
				else
				{
					int sequence = task.Sequence;
					adoptTask(task);
					task.SuspendVersionUpdate();
					mine.AddTask(task);
					task.Sequence = sequence;
					task.ResumeVersionUpdate();
				}
			}
			mine.ResumeVersionUpdate();
		}

		private void mergeTask(Task task, Task mine)
		{
			mine.SuspendVersionUpdate();
			if (isNewer(task, mine))
			{
				// Recurrence is off while the completion is copied, so no next instance is made:
				// the source already holds the one its completion made.
				mine.Recurrence = false;
				if (mine.Completed != task.Completed)
					mine.SetCompleted(task.Completed, null);
				mine.CompletedOn = task.CompletedOn;
				mine.CompletedBy = mapUser(task.CompletedBy);
				mine.TaskName = task.TaskName;
				mine.Notes = task.Notes;
				mine.Key = task.Key;
				mine.Sequence = task.Sequence;
				mine.Start = task.Start;
				mine.Due = task.Due;
				mine.PercentCompleted = task.PercentCompleted;
				mine.Rating = task.Rating;
				mine.AssignedUser = mapUser(task.AssignedUser);
				mine.Complexity = mapComplexity(task.Complexity);
				mine.ManualEstimate = task.ManualEstimate;
				mine.UseManualEstimate = task.UseManualEstimate;
				mine.Recurrence = task.Recurrence;
				mine.RecurrenceDays = task.RecurrenceDays;
				mine.RecurrenceSetting = task.RecurrenceSetting;
				mine.Index = task.Index;
				mine.Cost = task.Cost;
				mine.OverrideCalculatedCost = task.OverrideCalculatedCost;
				mine.Archived = task.Archived;
				copyLabels(task, mine);
				mine.GetClockEvents().Clear();
				mine.GetClockEvents().AddRange(task.GetClockEvents());
				mine.SetClockedIn(task.ClockedIn);
				mine.Version = task.Version;
			}
			// Comments and attachments are joined by Id.
			foreach (Comment comment in task.GetComments())
			{
				if (null == mine.GetComment(comment.Id))
					mine.AddComment(comment);
			}
			foreach (IAttachment attachment in task.GetAttachments())
			{
				if (null == mine.GetAttachment(attachment.Id))
					mine.AddAttachment(attachment);
			}
			foreach (Task sub in task.SubTasks)
			{
				Task mineSub = mine.SubTasks.Find(delegate(Task t) { return t.Id == sub.Id; });
				if (null != mineSub)
				{
					mergeTask(sub, mineSub);
				}
				else
				{
					int sequence = sub.Sequence;
					adoptTask(sub);
					sub.SuspendVersionUpdate();
					mine.AddSubTask(sub);
					sub.Sequence = sequence;
					sub.ResumeVersionUpdate();
				}
			}
			mine.ResumeVersionUpdate();
		}

		/// <summary>
		/// Linked tasks that came from the source are replaced by the target's task of the same Id,
		/// or dropped when the target has none.
		/// </summary>
		private void relinkTasks()
		{
			Dictionary<Guid, Task> tasks = new Dictionary<Guid, Task>();
			foreach (Task task in _target.GetEntireTaskList())
				tasks[task.Id] = task;
			foreach (Task task in tasks.Values)
			{
				List<Task> links = task.LinkedTasks;
				for (int i = links.Count - 1; i >= 0; i--)
				{
					Task found;
					if (!tasks.TryGetValue(links[i].Id, out found))
						links.RemoveAt(i);
					else if (found != links[i])
						links[i] = found;
				}
			}
		}

		#endregion
	}
}
