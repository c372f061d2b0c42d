/*
 * Collects the tasks that carry a label whose name equals the name of any given label, walking
 * every project, each project's milestones as ordered by the due comparer, each milestone's tasks
 * as ordered by the rating comparer, and then every task's subtasks depth first. A null label list
 * matches every task. All matches go into one list in the order they are visited, so a subtask
 * follows its parent.
 */
using System;
using System.Collections.Generic;
using ProjectLib;

namespace ProjectQueries
{
	public class TaskByLabelQuery : IProjectQuery<Task, Label>
	{
		#region Private Methods
		/// <summary>
		/// Recursive method to query tasks.
		/// </summary>
		private void recurse(List<Label> parameters, List<Task> tasks, Task task)
		{
			foreach (Task subtask in task.SubTasks)
			{
				if (parameters != null)
				{
					// The flag ends the outer label loop after a match, so a subtask with labels
					// {A, B} queried with {B, A} is added once, not twice.
					bool found = false;
					foreach (Label foundLabel in subtask.Labels)
					{
						foreach (Label paramLabel in parameters)
						{
							if (foundLabel.Name == paramLabel.Name)
							{
								tasks.Add(subtask);
								found = true;
								break;
							}
						}

						if (found)
							break;
					}
				}
				else
				{
					tasks.Add(subtask);
				}

				// Subtasks are searched whether or not their parent matched, so a matching child
				// of a non-matching task is still found.
				recurse(parameters, tasks, subtask);
			}
		}
		#endregion

		#region IProjectQuery Members
		public string QueryName
		{
			get { return "Tasks by Label"; }
		}

		public List<Task> Query(ProjectManager manager, List<Label> parameters)
		{
			List<Task> retval = new List<Task>();
			List<Project> projects = manager.GetProjectList();

			foreach (Project project in projects)
			{
				List<Milestone> milestones = project.GetMilestoneList(new GenericMilestoneComparerDue());

				foreach (Milestone milestone in milestones)
				{
					List<Task> tasks = milestone.GetTaskList(new GenericTaskComparerRating());

					foreach (Task task in tasks)
					{
						if (parameters != null)
						{
							bool found = false;
							foreach (Label foundLabel in task.Labels)
							{
								foreach (Label paramLabel in parameters)
								{
									if (foundLabel.Name == paramLabel.Name)
									{
										retval.Add(task);
										found = true;
										break;
									}
								}

								if (found)
									break;
							}
						}
						else
						{
							retval.Add(task);
						}

						// The recursion appends straight into retval, keeping each task's matching
						// subtasks right after it.
						recurse(parameters, retval, task);
					}
				}
			}

			return retval;
		}

		public void RenderQuery(ProjectLib.ProjectManager manager)
		{
			throw new System.Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Passing null turns off label filtering, so this returns every task at every depth.
		/// </summary>
		public List<ProjectLib.Task> Query(ProjectLib.ProjectManager manager)
		{
			return this.Query(manager, null);
		}

		public void Export(ProjectLib.ProjectManager manager, ProjectLib.IProjectExporter exporter)
		{
			throw new System.Exception("The method or operation is not implemented.");
		}
		#endregion
	}
}
