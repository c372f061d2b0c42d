/*
 * Collects tasks from the projects and milestones named in a TaskQueryParameter, keeping only
 * tasks that pass every filter set in its string Options dictionary and its label list. Query
 * walks each project's milestones in due order and each milestone's tasks in rating order, and
 * sends every task through filterTask, which returns the task or null. Matching tasks go into one
 * flat list, and the recursive addTasks places each task's matching subtasks directly after it
 * unless the "recurse" option is present and false. The parameterless Query builds a parameter for
 * the manager's current project and passes it to the list form.
 */
using System;
using System.Collections.Generic;
using ProjectLib;

namespace ProjectQueries
{
	/// <summary>
	/// Holds no fields, so one instance can serve repeated queries with different parameters.
	/// </summary>
	public class TaskByProjectQuery : IProjectQuery<Task, TaskQueryParameter>
	{
		public string QueryName
		{
			get { return "Tasks by Project"; }
		}

		public List<Task> Query(ProjectManager manager, List<TaskQueryParameter> parameters)
		{
			List<Task> results = new List<Task>();
			// Only the first parameter is read, so any extra entries are ignored, and an empty
			// list gives an empty result.
			if (parameters.Count > 0)
			{
				TaskQueryParameter parameter = parameters[0];
				foreach (Project project in parameter.Projects)
				{
					// Null entries and archived projects are skipped, and none of their milestones
					// or tasks are examined.
					if (project == null) continue;
					if (project.Archived == true) continue;
					List<Milestone> milestones = project.GetMilestoneList(new GenericMilestoneComparerDue());
					foreach (Milestone milestone in milestones)
					{
						// An empty Milestones list means every milestone of each project
						// qualifies; otherwise a milestone must be found by Contains in that list.
						if (parameter.Milestones.Count > 0)
						{
							if (!parameter.Milestones.Contains(milestone)) continue;
						}
						if (milestone.Archived == true) continue;
						// The rating comparer sets the order of top-level tasks within a
						// milestone, and so the order of the results.
						List<Task> tasks = milestone.GetTaskList(new GenericTaskComparerRating());
						Task foundTask = null;
						foreach (Task task in tasks)
						{
							foundTask = filterTask(parameter, task);
							if (foundTask != null)
							{
								results.Add(foundTask);
								// When the "recurse" key is absent, subtasks are always searched;
								// when it is present, Convert.ToBoolean decides, and text other
								// than true or false throws FormatException.
								if (parameter.Options.ContainsKey("recurse"))
								{
									bool recurse = Convert.ToBoolean(parameter.Options["recurse"]);
									if (recurse == true)
									{
										addTasks(parameter, results, foundTask.SubTasks);
									}
								}
								else
								{
									addTasks(parameter, results, foundTask.SubTasks);
								}
							}
							else
							{
								// A top-level task that fails the filter still has its subtasks
								// searched, so a matching child can appear in the results without
								// its parent.
								if (parameter.Options.ContainsKey("recurse"))
								{
									bool recurse = Convert.ToBoolean(parameter.Options["recurse"]);
									if (recurse == true)
									{
										addTasks(parameter, results, task.SubTasks);
									}
								}
								else
								{
									addTasks(parameter, results, task.SubTasks);
								}
							}
						}
					}
				}
			}
			return results;
		}

		/// <summary>
		/// Appends matches depth-first, each parent before its children; unlike the top level, a
		/// subtask that fails the filter has its whole subtree skipped, so if child A fails and its
		/// child B would match, B is not added.
		/// </summary>
		private void addTasks(TaskQueryParameter parameter, List<Task> tasks, List<Task> subTasks)
		{
			Task foundTask = null;
			foreach (Task subTask in subTasks)
			{
				foundTask = filterTask(parameter, subTask);
				if (foundTask != null)
				{
					tasks.Add(foundTask);
					if (foundTask.SubTasks.Count > 0) addTasks(parameter, tasks, foundTask.SubTasks);
				}
			}
		}

		/// <summary>
		/// Applies each option only if its key is present, returning null at the first failed check
		/// and the same task object when every check passes.
		/// </summary>
		private Task filterTask(TaskQueryParameter parameter, Task task)
		{
			if (parameter.Options.ContainsKey("completed"))
			{
				bool completed = Convert.ToBoolean(parameter.Options["completed"]);
				if (task.Completed != completed) return null;
			}
			if (parameter.Options.ContainsKey("clockedin"))
			{
				bool clockedIn = Convert.ToBoolean(parameter.Options["clockedin"]);
				if (task.ClockedIn != clockedIn) return null;
			}
			if (parameter.Options.ContainsKey("ownerid"))
			{
				string id = parameter.Options["ownerid"];
				// An empty ownerid asks for unassigned tasks only; any other value must equal the
				// assigned user's Id as text.
				if (id != string.Empty)
				{
					if (task.AssignedUser == null || task.AssignedUser.Id.ToString() != id) return null;
				}
				else
				{
					if (null != task.AssignedUser) return null;
				}
			}
			if (parameter.Options.ContainsKey("completedbyid"))
			{
				string id = parameter.Options["completedbyid"];
				// A task with no CompletedBy user never passes this check.
				if (task.CompletedBy == null || task.CompletedBy.Id.ToString() != id) return null;
			}
			if (parameter.Options.ContainsKey("taskname"))
			{
				string name = parameter.Options["taskname"];
				bool found = false;
				// The whole search text is tried first; failing that, any single space-separated
				// word is enough, so "fix login" matches "Login page" through the word "login".
				if (task.TaskName.IndexOf(name, StringComparison.CurrentCultureIgnoreCase) != -1) found = true;
				if (found == false)
				{
					string[] args = new string[] { " " };
					string[] pieces = name.Split(args, StringSplitOptions.RemoveEmptyEntries);
					foreach (string piece in pieces)
					{
						if (task.TaskName.IndexOf(piece, StringComparison.CurrentCultureIgnoreCase) != -1) found = true;
					}
				}
				if (found == false) return null;
			}
			if (parameter.Options.ContainsKey("key"))
			{
				string key = parameter.Options["key"];
				bool found = false;
				if (task.Key.IndexOf(key, StringComparison.CurrentCultureIgnoreCase) != -1) found = true;
				if (found == false)
				{
					string[] args = new string[] { " " };
					string[] pieces = key.Split(args, StringSplitOptions.RemoveEmptyEntries);
					foreach (string piece in pieces)
					{
						if (task.Key.IndexOf(piece, StringComparison.CurrentCultureIgnoreCase) != -1) found = true;
					}
				}
				if (found == false) return null;
			}
			// The range is inclusive and needs both bounds, so rating_low 2 with rating_high 4
			// keeps ratings 2, 3 and 4; a single bound is ignored, and only an exact "rating" is
			// then checked.
			if (parameter.Options.ContainsKey("rating_high") && parameter.Options.ContainsKey("rating_low"))
			{
				int ratingHigh = Convert.ToInt32(parameter.Options["rating_high"]);
				int ratingLow = Convert.ToInt32(parameter.Options["rating_low"]);
				if (task.Rating < ratingLow || task.Rating > ratingHigh) return null;
			}
			else
			{
				if (parameter.Options.ContainsKey("rating"))
				{
					int rating = Convert.ToInt32(parameter.Options["rating"]);
					if (task.Rating != rating) return null;
				}
			}
			// Due filtering compares only the date part of Due; the pair is inclusive at both
			// ends, and a single key gives an open-ended range.
			if (parameter.Options.ContainsKey("due_begin") && parameter.Options.ContainsKey("due_end"))
			{
				DateTime datetimeBegin = Convert.ToDateTime(parameter.Options["due_begin"]);
				DateTime datetimeEnd = Convert.ToDateTime(parameter.Options["due_end"]);
				if (task.Due.Date < datetimeBegin || task.Due.Date > datetimeEnd) return null;
			}
			else
			{
				if (parameter.Options.ContainsKey("due_begin"))
				{
					DateTime datetimeBegin = Convert.ToDateTime(parameter.Options["due_begin"]);
					if (task.Due.Date < datetimeBegin) return null;
				}
				else
				{
					if (parameter.Options.ContainsKey("due_end"))
					{
						DateTime datetimeEnd = Convert.ToDateTime(parameter.Options["due_end"]);
						if (task.Due.Date > datetimeEnd) return null;
					}
				}
			}
			if (parameter.Options.ContainsKey("completed_begin") && parameter.Options.ContainsKey("completed_end"))
			{
				DateTime datetimeBegin = Convert.ToDateTime(parameter.Options["completed_begin"]);
				DateTime datetimeEnd = Convert.ToDateTime(parameter.Options["completed_end"]);
				// Any completed date bound drops tasks that are not completed, whatever their
				// CompletedOn value holds.
				if (task.Completed == false) return null;
				if (task.CompletedOn.Date < datetimeBegin || task.CompletedOn.Date > datetimeEnd) return null;
			}
			else
			{
				if (parameter.Options.ContainsKey("completed_begin"))
				{
					DateTime datetimeBegin = Convert.ToDateTime(parameter.Options["completed_begin"]);
					if (task.Completed == false) return null;
					if (task.CompletedOn.Date < datetimeBegin) return null;
				}
				else
				{
					if (parameter.Options.ContainsKey("completed_end"))
					{
						DateTime datetimeEnd = Convert.ToDateTime(parameter.Options["completed_end"]);
						if (task.Completed == false) return null;
						if (task.CompletedOn.Date > datetimeEnd) return null;
					}
				}
			}
			if (parameter.Options.ContainsKey("created_begin") && parameter.Options.ContainsKey("created_end"))
			{
				DateTime datetimeBegin = Convert.ToDateTime(parameter.Options["created_begin"]);
				DateTime datetimeEnd = Convert.ToDateTime(parameter.Options["created_end"]);
				// Here both bounds are cut to their date part, so a bound with a time of day still
				// includes the whole day.
				if (task.CreatedOn.Date < datetimeBegin.Date || task.CreatedOn.Date > datetimeEnd.Date) return null;
			}
			else
			{
				if (parameter.Options.ContainsKey("created_begin"))
				{
					DateTime datetimeBegin = Convert.ToDateTime(parameter.Options["created_begin"]);
					if (task.CreatedOn.Date < datetimeBegin) return null;
				}
				else
				{
					if (parameter.Options.ContainsKey("created_end"))
					{
						DateTime datetimeEnd = Convert.ToDateTime(parameter.Options["created_end"]);
						if (task.CreatedOn.Date > datetimeEnd) return null;
					}
				}
			}
			if (parameter.Options.ContainsKey("updated_begin") && parameter.Options.ContainsKey("updated_end"))
			{
				DateTime datetimeBegin = Convert.ToDateTime(parameter.Options["updated_begin"]);
				DateTime datetimeEnd = Convert.ToDateTime(parameter.Options["updated_end"]);
				// The last-modified range works like the created range: both ends inclusive and
				// compared by date.
				if (task.LastModified.Date < datetimeBegin.Date || task.LastModified.Date > datetimeEnd.Date) return null;
			}
			else
			{
				if (parameter.Options.ContainsKey("updated_begin"))
				{
					DateTime datetimeBegin = Convert.ToDateTime(parameter.Options["updated_begin"]);
					if (task.LastModified.Date < datetimeBegin) return null;
				}
				else
				{
					if (parameter.Options.ContainsKey("updated_end"))
					{
						DateTime datetimeEnd = Convert.ToDateTime(parameter.Options["updated_end"]);
						if (task.LastModified.Date > datetimeEnd) return null;
					}
				}
			}
			// A null or empty label list adds no filter; otherwise the task must carry at least
			// one of the listed labels.
			if (parameter.Labels != null && parameter.Labels.Count > 0)
			{
				if (task.HasAnyLabel(parameter.Labels) == false) return null;
			}
			return task;
		}

		public List<Task> Query(ProjectManager manager)
		{
			TaskQueryParameter parameter = new TaskQueryParameter();
			// With no current project, nothing is added to Projects, so the query searches only
			// what the new parameter already holds.
			if (manager.CurrentProject != null)
			{
				parameter.Projects.Add(manager.CurrentProject);
			}
			List<TaskQueryParameter> parameterList = new List<TaskQueryParameter>();
			parameterList.Add(parameter);
			return Query(manager, parameterList );
		}

		public void RenderQuery(ProjectManager manager)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void Export(ProjectManager manager, IProjectExporter exporter)
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
