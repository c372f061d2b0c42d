using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ProjectLib
{
	/// <summary>
	/// Applies one change, chosen in a dialog, to a list of items. Tasks are changed through
	/// TaskBulkChangeForm; other item types have no bulk change.
	/// </summary>
	public class BulkChangeManager : IBulkChanger<Task>
	{
		private ProjectManager _manager;

		public ProjectManager Manager
		{
			get { return _manager; }
			set { _manager = value; }
		}

		/// <summary>
		/// True when the items were changed; false when the type has no bulk change or the dialog
		/// was cancelled.
		/// </summary>
		public bool BulkChange(Type type, IList items)
		{
			if (type != typeof(Task) || null == items || items.Count == 0)
				return false;
			List<Task> tasks = new List<Task>();
			foreach (Task task in items)
				tasks.Add(task);
			return BulkChange(_manager, tasks);
		}

		public bool BulkChange(ProjectManager manager, List<Task> items)
		{
			using (TaskBulkChangeForm form = new TaskBulkChangeForm())
			{
				form.Manager = manager;
				if (form.ShowDialog() != DialogResult.OK)
					return false;
				return Apply(manager, form, items);
			}
		}

		/// <summary>
		/// Applies every change ticked in the form to each task, with one Bulk post at the end.
		/// </summary>
		public bool Apply(ProjectManager manager, TaskBulkChangeForm form, List<Task> items)
		{
			ProjectHelper helper = new ProjectHelper(manager);
			manager.SuspendPostNotification();
			try
			{
				foreach (Task task in items)
				{
					if (form.ChangeDueDate)
						task.Due = form.DueDate;
					if (form.ChangeRating)
						task.Rating = form.Rating;
					if (form.ChangeCompleted)
						task.SetCompleted(form.Completed, form.Completed ? manager.LoggedInUser : null);
					if (form.ChangeOwner)
						task.AssignedUser = form.User;
					if (form.ChangeKey)
						task.Key = form.Key;
					if (form.ChangeLabels)
					{
						foreach (Label label in form.Labels)
						{
							if (form.RemoveLabels)
								task.RemoveLabel(label);
							else
								task.AddLabel(label);
						}
					}
					if (form.ChangeMilestone && null != form.Milestone && helper.GetTaskMilestone(task) != form.Milestone)
						helper.ChangeTaskParent(form.Milestone, task);
				}
			}
			finally
			{
				manager.ResumePostNotification();
			}
			manager.Dirty = true;	// setters such as Rating, Due and Key post nothing, so mark the file changed here
			manager.ForcePost(PostType.Bulk, EditType.Modify, this);
			return true;
		}
	}
}
