using System;
using System.Collections.Generic;

namespace ProjectLib
{
	/// <summary>
	/// Copies chosen projects of one project file (a template) into another, with or without its
	/// roles, users and labels. Copies are new objects with new Ids, so the same file can be copied
	/// in again. A role, user or label is matched in the target by name (a label, role or user the
	/// target already has is not copied twice); one the target lacks is copied only when asked for,
	/// otherwise the copied projects go without it.
	/// </summary>
	public class ProjectCopyManager
	{
		private ProjectManager _source;
		private ProjectManager _target;
		private Dictionary<Guid, Role> _roles = new Dictionary<Guid, Role>();
		private Dictionary<Guid, User> _users = new Dictionary<Guid, User>();
		private Dictionary<Guid, Label> _labels = new Dictionary<Guid, Label>();

		public ProjectCopyManager()
		{
		}

		/// <summary>
		/// Posts of the target are held back during the copy; one manager post follows it.
		/// </summary>
		public void Copy(ProjectManager source, List<Project> projects, ProjectManager target, bool roles, bool users, bool labels, bool copyProjects)
		{
			_source = source;
			_target = target;
			_roles.Clear();
			_users.Clear();
			_labels.Clear();

			target.SuspendPostNotification();
			try
			{
				copyRoles(roles);
				copyUsers(users);
				copyLabels(labels);
				if (copyProjects && null != projects)
				{
					foreach (Project project in projects)
						copyProject(project);
				}
			}
			finally
			{
				target.ResumePostNotification();
			}
			target.PostProjectManagerChanges();
		}

		private void copyRoles(bool copy)
		{
			_roles[_source.DefaultRole.Id] = _target.DefaultRole;
			foreach (Role role in _source.GetRoleList())
			{
				Role mine = _target.GetRoleList().Find(delegate(Role r) { return string.Equals(r.Name, role.Name, StringComparison.OrdinalIgnoreCase); });
				if (null == mine && copy)
				{
					mine = new Role();
					mine.Imitate(role, _target, _source);
					mine.Reset(_target);
					_target.AddRole(mine);
				}
				if (null != mine)
					_roles[role.Id] = mine;
			}
		}

		/// <summary>
		/// A copied user whose role is not in the target gets the target's default role.
		/// </summary>
		private void copyUsers(bool copy)
		{
			_users[_source.DefaultUser.Id] = _target.DefaultUser;
			foreach (User user in _source.GetUserList())
			{
				User mine = _target.GetUserList().Find(delegate(User u) { return string.Equals(u.UserName, user.UserName, StringComparison.OrdinalIgnoreCase); });
				if (null == mine && copy)
				{
					mine = new User();
					mine.UserName = user.UserName;
					mine.Password = user.Password;
					mine.Role = (null != user.Role && _roles.ContainsKey(user.Role.Id)) ? _roles[user.Role.Id] : _target.DefaultRole;
					_target.AddUser(mine);
				}
				if (null != mine)
					_users[user.Id] = mine;
			}
		}

		private void copyLabels(bool copy)
		{
			foreach (Label label in _source.GetLabelList())
			{
				Label mine = _target.GetLabelList().Find(delegate(Label l) { return string.Equals(l.Name, label.Name, StringComparison.OrdinalIgnoreCase); });
				if (null == mine && copy)
					mine = _target.AddLabel(label.Name);
				if (null != mine)
					_labels[label.Id] = mine;
			}
		}

		private User mapUser(User user)
		{
			if (null != user && _users.ContainsKey(user.Id))
				return _users[user.Id];
			return null;
		}

		/// <summary>
		/// The target's labels for the source labels the object carries; labels the target lacks are
		/// dropped.
		/// </summary>
		private void mapLabels(ProjectObject obj)
		{
			List<Label> labels = new List<Label>(obj.Labels);
			obj.Labels.Clear();
			foreach (Label label in labels)
			{
				if (_labels.ContainsKey(label.Id))
					obj.Labels.Add(_labels[label.Id]);
			}
		}

		private ComplexityUnit mapComplexity(ComplexityUnit unit)
		{
			if (null == unit)
				return null;
			foreach (ComplexityUnit mine in _target.Complexities)
			{
				if (mine.Index == unit.Index)
					return mine;
			}
			return null;
		}

		/// <summary>
		/// Project.Clone gives the project, its milestones, tasks and notes new Ids; their references
		/// are then pointed at the target's users, labels and complexities. Notes come as Note.Clone
		/// makes them, without labels.
		/// </summary>
		private void copyProject(Project project)
		{
			Project copy = project.Clone() as Project;
			mapLabels(copy);
			copy.Owner = mapUser(project.Owner);
			foreach (Milestone milestone in copy.GetMilestoneList(null))
			{
				mapLabels(milestone);
				foreach (Task task in milestone.GetEntireTaskList(null))
				{
					mapLabels(task);
					task.AssignedUser = mapUser(task.AssignedUser);
					task.Complexity = mapComplexity(task.Complexity);
				}
			}
			_target.AddProject(copy);
		}
	}
}
