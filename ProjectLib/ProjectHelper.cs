using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Text.RegularExpressions;
namespace ProjectLib
{
	/// <summary>
	/// Helper class for doing common functions in project.
	/// </summary>
	public class ProjectHelper
	{
		/// <summary>
		/// Holds the id for findTaskPredicate between GetTaskByID and List.Find.
		/// </summary>
		private Guid _findObjectID;
		
		/// <summary>
		/// When null, the lookups return null and the clipboard methods do nothing.
		/// </summary>
		private ProjectManager _manager = null;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ProjectHelper"/> class.
		/// </summary>
		public ProjectHelper()
		{
			_manager = null;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ProjectHelper"/> class.
		/// </summary>
		/// <param name="manager">The manager.</param>
		public ProjectHelper(ProjectManager manager)
		{
			_manager = manager;
		}
		
		/// <summary>
		/// Gets the day string for a date.
		/// </summary>
		/// <param name="date">The date.</param>
		/// <returns>day string.</returns>
		public static string GetTimeByDayString(DateTime date, bool utc)
		{
			TimeSpan ts;
			string strDate;
			// Only the date parts are compared, so 23:59 yesterday and 00:01 today differ by one
			// day. Dates up to 10 days back read "N Days Ago", older dates become a short date,
			// and future dates give negative counts, e.g. "-3 Days Ago".
			if (!utc)
			{
				ts = DateTime.Now.Date.Subtract(date.Date);
			}
			else
			{
				ts = DateTime.UtcNow.Date.Subtract(date.Date);
			}
			strDate = "";
			if (ts.Days == 0)
				strDate = "Today";
			else if (ts.Days == 1)
				strDate = "Yesterday";
			else if (ts.Days > 10)
				strDate = date.ToShortDateString();
			else
				strDate = ts.Days.ToString() + " Days Ago";
			return strDate;
		}
		
		/// <summary>
		/// Gets string representation of a timespan.
		/// </summary>
		/// <param name="ts">The ts.</param>
		/// <returns>string.</returns>
		public static string GetTimeSpanString(TimeSpan ts)
		{
			return string.Format("{0}d:{1}h:{2}m", ts.Days, ts.Hours, ts.Minutes);
		}
		
		/// <summary>
		/// Gets the attachment file name from a wider fileName
		/// </summary>
		/// <param name="fileName">Name of the file.</param>
		/// <returns>attachement file name.</returns>
		public static string GetAttachmentFile(string fileName)
		{
			// Only the ending changes: "a.doc.doc" becomes "a.doc.pmz", and a name without an
			// extension gets ".pmz" added.
			return Path.ChangeExtension(fileName, ".pmz");
		}
		
		/// <summary>
		/// Gets the string for the labels for an item.
		/// </summary>
		/// <param name="labeled">The labeled.</param>
		/// <returns>labels string.</returns>
		public string GetLabelString(ILabeled labeled)
		{
			if (labeled.Labels.Count == 0)
				return "";
			
			string s = "";
			foreach (Label label in labeled.Labels)
			{
				s += label.Name;
				s += ",";
			}
			// Trim runs first so that trailing whitespace cannot stop TrimEnd from removing the
			// final comma, e.g. "a,b," becomes "a,b".
			s = s.Trim();
			s = s.TrimEnd(new char[] { ',' });
			return s;
		}
		
		/// <summary>
		/// Changes the parent of a task.
		/// </summary>
		/// <param name="parent">The new parent of the task.</param>
		/// <param name="task">The task how is having it's parent changed.</param>
		public void ChangeTaskParent(ITaskLister parent, Task task)
		{
			// Notifications stay suspended for the whole move, so no listener sees the task after
			// it has been removed and before it is added again; the finally block always resumes
			// them, even when a step throws.
			_manager.SuspendPostNotification ();
			try {
				// A parent that is neither a Task nor a Milestone leaves the task where it is.
				if (parent is Task) {
					Task taskparent = parent as Task;
					if (task.IsSubTask())
					{
						Task oldParent = task.ParentTask;
						oldParent.RemoveSubTask(task);
						taskparent.AddSubTask (task);
					}
					else 
					{
						// A top-level task belongs to a milestone rather than to a task; the old
						// milestone is resequenced after removal so its sequence numbers have no
						// gap.
						Milestone m = GetTaskMilestone(task);
						m.RemoveTask (task, null);
						m.ReSequenceTasks ();
						taskparent.AddSubTask (task);
					}
				} else if (parent is Milestone) {
					Milestone m = parent as Milestone;
					if (task.IsSubTask())
					{
						Task oldParent = task.ParentTask;
						oldParent.RemoveSubTask(task);
						m.AddTask (task);
						m.ReSequenceTasks ();
					}
					else 
					{
						Milestone oldm = GetTaskMilestone(task);
						oldm.RemoveTask (task, null);
						oldm.ReSequenceTasks ();
						m.AddTask (task);
						m.ReSequenceTasks ();
					}
				}
			} finally {
				_manager.ResumePostNotification ();
			}
		}
		
		/// <summary>
		/// Clips to size.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <param name="size">The size.</param>
		/// <returns>resized string.</returns>
		public string ClipToSize(string item, int size)
		{
			string s = string.Empty;
			// The ellipsis is added after the cut, so the result can be up to size + 3 characters
			// long.
			if (item.Length > size)
			{
				s = item.Substring(0, size);
				s += "...";
			}
			else
			{
				s = item;
			}
			return s;
		}
		
		/// <summary>
		/// Gets the project that contains the specified milestone.
		/// </summary>
		/// <param name="milestone">The milestone.</param>
		/// <returns></returns>
		public Project GetMilestoneProject(Milestone milestone)
		{
			if ((_manager == null) || (null == milestone))
				return null;
			
			List<Project> projects = _manager.GetProjectList();
			foreach (Project project in projects)
			{
				if (project.Milestones.ContainsValue (milestone))
					return project;
			}
			// A milestone found in no project falls back to the current project, so the caller
			// gets null only when none is set.
			if (_manager.CurrentProject != null)
				return _manager.CurrentProject;
			return null;
		}
		
		/// <summary>
		/// Gets the milestone that contains a task.
		/// </summary>
		/// <param name="task">The task.</param>
		/// <returns>milestone.</returns>
		public Milestone GetTaskMilestone(Task task)
		{
			if ((_manager == null) || (null == task))
				return null;
			
			// have to walk up the task parentage
			// to find the parent.
			Task theTask = task.TopMostTask;
			List<Project> projects = _manager.GetProjectList();
			foreach (Project project in projects)
			{
				List<Milestone> milestones = project.GetMilestoneList(null);
				foreach (Milestone m in milestones)
				{
					if (m.TaskList.ContainsValue (theTask))
						return m;
				}
			}
			return null;
		}
		
		
		
		/// <summary>
		/// Private predicate
		/// </summary>
		/// <param name="task"></param>
		/// <returns></returns>
		private bool findTaskPredicate (Task task)
		{
			if (task.Id == _findObjectID)
				return true;
			return false;
		}
		
		
		/// <summary>
		/// Based on the id of a task return it's object.
		/// Mainly do the logic stuff of searching all the milestones
		/// because the data structure we have doesn't support this.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public Task GetTaskByID (Guid id)
		{
			if (null == _manager)
				return null;
			
			// Every task in every milestone of every project is collected before searching, so the
			// cost grows with the whole data set.
			List<Task> list = new List<Task> ();
			List<Project> projects = _manager.GetProjectList();
			foreach (Project project in projects) {
				List<Milestone> milestones = project.GetMilestoneList(null);
				foreach (Milestone m in milestones) {
					list.AddRange (m.GetEntireTaskList (null));
				}
			}
			// The predicate passed to Find takes only a task, so the wanted id goes through a
			// field; this makes concurrent calls on the same instance interfere.
			_findObjectID = id;
			return list.Find (findTaskPredicate);
		}
		
		/// <summary>
		/// Gets the path string for a task.
		/// </summary>
		/// <param name="task">The task.</param>
		/// <param name="split">The split.</param>
		/// <param name="reverse">if set to <c>true</c> [reverse].</param>
		/// <param name="level">Where to start at top, mils or parent.</param>
		/// <returns>path string.</returns>
		public string GetFullTaskPathString(Task task, string split, bool reverse, int level)
		{
			string s = string.Empty;
			if (null != task)
			{
				// Level 0 prefixes project and milestone, level 1 prefixes only the milestone;
				// levels 2 and up give only the task's own path. With reverse set the parts run
				// from the task outward, e.g. "Sub/Task/M1/Proj".
				if (level == 0)
				{
					s = task.GetFullTaskPathString(split, reverse, -1);
					// Throws when the task is in no milestone or its project cannot be found,
					// because m and p are used without a null check.
					Milestone m = GetTaskMilestone(task);
					Project p = GetMilestoneProject(m);
					if (reverse)
					{
						s = s + split + m.Name + split + p.ProjectName;
					}
					else
					{
						s = p.ProjectName + split + m.Name + split + s;
					}						
				}
				else if (level == 1)
				{
					// need all other parents
					s = task.GetFullTaskPathString(split, reverse, -1);
					Milestone m = GetTaskMilestone(task);
					if (reverse)
					{
						s = s + split + m.Name;
					}
					else
					{
						s = m.Name + split + s;
					}						
				}
				else if (level == 2)
				{
					// just need the immediate task parents
					s = task.GetFullTaskPathString(split, reverse, -1);
				}
				else
				{
					// everything
					s = task.GetFullTaskPathString(split, reverse, -1);
				}
			}
			return s;
		}
		
		/// <summary>
		/// Gets the task summary for hover display.
		/// </summary>
		/// <param name="task">The task.</param>
		/// <returns>summary string.</returns>
		public string GetTaskSummaryString(Task task)
		{
			Milestone milestone = GetTaskMilestone(task);
			Project project = GetMilestoneProject(milestone);
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.AppendFormat("Task: {0}\n", ClipToSize(task.TaskName, 80));
			string parentString = task.TaskPathString;
			if (parentString.Length > 0)
				sb.AppendFormat("Parent Tasks: {0}\n", ClipToSize(parentString, 80));
			sb.AppendFormat("Milestone: {0}\n", ClipToSize(milestone.Name, 80));
			sb.AppendFormat("Project: {0}\n", ClipToSize(project.ProjectName, 80));
			sb.AppendLine();
			if (!string.IsNullOrEmpty(task.Index))
				sb.AppendFormat("Index: {0}\n", task.Index);
			if (!string.IsNullOrEmpty(task.Key))
				sb.AppendFormat("Key: {0}\n", task.Key);
			sb.AppendFormat("Sequence: {0}\n", task.Sequence.ToString());
			sb.AppendFormat("Time Spent: {0}\n", task.GetClockDurationString());
			sb.AppendFormat("Due: {0}\n", task.Due.ToShortDateString());
			if (null == task.AssignedUser)
			{
				sb.AppendFormat("Assigned to: {0}\n", "Not Assigned");
			}
			else
			{
				sb.AppendFormat("Assigned to: {0}\n", task.AssignedUser.ToString());
			}
			if (!task.Completed)
			{
				sb.AppendFormat("Completion: {0}%\n", task.PercentCompleted);
			}
			else
			{
				if (null != task.CompletedBy)
					sb.AppendFormat("Completed By: {0} on {1}\n", task.CompletedBy.ToString(), task.CompletedOn.Date.ToShortDateString());
				else
					sb.AppendFormat("Completed By: {0} on {1}\n", "Unknown", task.CompletedOn.Date.ToShortDateString());
			}
			sb.AppendLine();
			sb.AppendFormat("Last Updated By: {0} on {1}\n", task.LastUpdatedBy, task.LastModified.ToShortDateString());
			sb.AppendFormat("Created By: {0} on {1}\n", task.CreatedBy, task.CreatedOn.ToShortDateString());
			sb.AppendFormat("Version: {0} - Changed: {1}\n", task.Version, task.Dirty.ToString());
			if (task.SubTasks.Count > 0)
			{
				sb.AppendLine("");
				sb.AppendLine("Top Subtasks");
				// Copies of the task's SubTasks and LinkedTasks lists are sorted, and only the first
				// two by due date are shown.
				List<Task> subs = new List<Task>(task.SubTasks);
				subs.Sort(new GenericTaskComparerDue());
				int i = 0;
				foreach (Task subtask in subs)
				{
					sb.AppendLine(ClipToSize(subtask.TaskName, 80));
					i++;
					if (i >= 2)
						break;					
				}	
			}
			if (task.LinkedTasks.Count > 0)
			{
				sb.AppendLine("");
				sb.AppendLine("Top Linked Tasks");
				List<Task> subs = new List<Task>(task.LinkedTasks);
				subs.Sort(new GenericTaskComparerDue());
				int i = 0;
				foreach (Task subtask in subs)
				{
					sb.AppendLine(ClipToSize(subtask.TaskName, 80));
					i++;
					if (i >= 2)
						break;					
				}	
			}
			List<Comment> comments = task.GetComments();
			if (comments.Count > 0)
			{
				// Only the first two comments after sorting by last update are shown; which end
				// comes first depends on the comparer.
				comments.Sort(new GenericCommentLastUpdateComparer());
				sb.AppendLine("");
				sb.AppendLine("Last 2 Commnets");
				int i = 0;
				foreach (Comment comment in comments)
				{
					sb.AppendLine(comment.GetSummaryCommentString());
					i++;
					if (i >= 2)
						break;			
				}	
			}			

			string s = sb.ToString();
			// Removes the newline after the last section, so the hover text has no blank tail.
			s = s.TrimEnd (new char[] { '\n' });
			return s;
		}
		
		/// <summary>
		/// Gets the rating string based on rating high and low
		/// </summary>
		/// <param name="task">The task.</param>
		/// <returns>string.</returns>
		public string GetRatingString(Task task, decimal low, decimal high)
		{
			string rating = "";
			// The checks run in order: any rating of high or more is "Highest" and any other
			// positive rating is "High". The "Lowest" and "Low" bands apply only to zero or less,
			// and a rating of zero becomes "Lowest" when low is 0 or more.
			if (task.Rating >= high)
			{
				rating = "Highest";
			}
			else if (task.Rating > 0)
			{
				rating = "High";
			}
			else if (task.Rating <= low)
			{
				rating = "Lowest";
			}
			else if (task.Rating < 0)
			{
				rating = "Low";
			}
			else
			{
				rating = "Normal";
			}
			
			return rating;
		}
		
		
		/// <summary>
		/// Clocks in the specified clockable.
		/// </summary>
		/// <param name="clockable">The clockable.</param>
		public void ClockIn(IClockable clockable)
		{
			List<ClockEvent> events = clockable.GetClockEvents();
			// With a null event list nothing changes, not even the clocked-in state; ClockOut does
			// the same.
			if (null != events)
			{
				ClockEvent ce;
				// is there any clock events?
				if (events.Count == 0)
				{
					// if no events then push a new one
					ce = new ClockEvent ();
					events.Add (ce);
				}
				else
				{
					// ok there are events, now check the last one
					// in the list to see if its completed or not.
					ce = events[events.Count - 1];
					if (ce.Completed)
					{
						// ok the last one was completed so add a new one.
						ce = new ClockEvent ();
						events.Add (ce);
					}
				}
				
				// ok now we have a event we can actually clock in.
				clockable.SetClockedIn (true);
			}
		}
		
		/// <summary>
		/// Clocks out the specified clockable.
		/// </summary>
		/// <param name="clockable">The clockable.</param>
		public void ClockOut(IClockable clockable)
		{
			List<ClockEvent> events = clockable.GetClockEvents();
			if (null != events)
			{
				// is they any clockevents?
				if (events.Count > 0)
				{
					// ok get the last one on the list
					// it's the one we need to clock out.
					ClockEvent ce = events[events.Count - 1];
					// we don't need to clock-out things that are already complete.
					if (!ce.Completed)
						ce.ClockOut();
				}
				// clock them out lastly.
				clockable.SetClockedIn (false);
			}
		}
		
		
		/// <summary>
		/// Copies a list of reportbles to the clipboard.
		/// </summary>
		/// <param name="reportables">The reportables.</param>
		public void CopyReportablesToClipboard(List<IReportable> reportables)
		{
			if ((null != _manager) && (null != reportables))
			{
				StringBuilder sb = new StringBuilder();
				// An empty list leaves the clipboard untouched, whereas the single-item copies
				// always overwrite it.
				if (reportables.Count > 0)
				{
					foreach (IReportable reportable in reportables)
					{
						List<ReportData> data = reportable.ReportData();
						foreach (ReportData d in data)
						{
							sb.AppendFormat("{0}: {1}\n", d.Title, d.Data);
						}
						sb.AppendLine("---------------------");
					}
					// The second argument keeps the text on the clipboard after the application
					// exits.
					Clipboard.SetDataObject(sb.ToString(), true);
				}
			}
		}
		
		/// <summary>
		/// Copies a reportable to the clipboard.
		/// </summary>
		/// <param name="reportable">The reportable.</param>
		public void CopyReportableToClipboard(IReportable reportable)
		{
			if ((null != _manager) && (null != reportable))
			{
				StringBuilder sb = new StringBuilder();
				List<ReportData> data = reportable.ReportData();
				foreach (ReportData d in data)
				{
					sb.AppendFormat("{0}: {1}\n", d.Title, d.Data);
				}
				
				Clipboard.SetDataObject(sb.ToString(), true);
			}
		}
		
		/// <summary>
		/// Copies a list of tasks to the clipboard.
		/// </summary>
		/// <param name="tasks">The tasks.</param>
		public void CopyTaskToClipboard(List<Task> tasks)
		{
			if ((null != _manager) && (null != tasks))
			{
				StringBuilder sb = new StringBuilder();
				foreach (Task task in tasks)
				{
					string assigned = "";
					string createdby = "";
					if (null != task.AssignedUser)
					{
						assigned = task.AssignedUser.ToString();
					}
					else
					{
						assigned = "Not Assigned";
					}
					if (null != task.CreatedBy)
					{
						createdby = task.CreatedBy.ToString();
					}
					else
					{
						createdby = "";
					}
					sb.AppendFormat("Task: {0}\n", task.TaskName);
					sb.AppendLine("---------------------");
					sb.AppendFormat("Rating: {0}, Due on: {1}\n", task.Rating, task.Due.ToShortDateString());
					sb.AppendFormat("Assigned To: {0} and Created By: {1}\n", assigned, createdby);
					if (task.Completed)
						sb.AppendFormat("Completed On: {0}\n", task.CompletedOn);
						
					sb.AppendLine("");
					if (!string.IsNullOrEmpty(task.Notes))
					{
						sb.AppendFormat("Note: {0}\n", task.Notes);
						sb.AppendLine("");
					}
				}
				Clipboard.SetDataObject(sb.ToString(), true);
			}
		}
		
		/// <summary>
		/// Copies a note to the clipboard.
		/// </summary>
		/// <param name="note">The note.</param>
		public void CopyNoteToClipboard(Note note)
		{
			if ((null != _manager) && (null != note))
			{
				StringBuilder sb = new StringBuilder();
				sb.AppendLine(note.Name);
				sb.AppendLine();
				sb.AppendLine(note.Description);
				Clipboard.SetDataObject(sb.ToString(), true);
			}
		}
		
		/// <summary>
		/// Builds the group by list from this list of reportables.
		/// </summary>
		/// <param name="list">The list.</param>
		/// <param name="property">The property.</param>
		/// <returns>group list.</returns>
		public SortedList<string, List<IReportable>> BuildGroupByList(List<IReportable> list, string property, Type type)
		{
			// DateTime and int columns get their own comparer so that group keys, which are
			// strings, sort by value; a plain string sort would put "10" before "9".
			SortedList<string, List<IReportable>> groups = null;
			if (null != type)
			{
				if (type == typeof(DateTime))
					groups = new SortedList<string, List<IReportable>>(new DateTimeComparer());
				else if (type == typeof(int))
					groups = new SortedList<string, List<IReportable>>(new IntegerComparer());
				else
					groups = new SortedList<string, List<IReportable>>();
			}
			else
			{
				groups = new SortedList<string, List<IReportable>>();
			}
			if (list.Count > 0)
			{
				// ok first we have to figure out which
				// reportdata list item is the one we are grouping on.
				// use the first item in the collection to check
				IReportable first = list[0];
				// Stays -1 when the first item has no field with this property name, and then
				// every group is left out and the result is an empty list.
				int itemPosition = -1;
				int i = 0;
				List<ReportData> data = first.ReportData();
				foreach (ReportData rd in data)
				{
					if (rd.Property == property)
					{
						// this is the item we want.
						itemPosition = i;
						break;
					}
					i++;
				}

				if (itemPosition != -1)
				{
                    // first build a list of the groups.
                    foreach (IReportable item in list)
                    {
                        List<ReportData> values = item.ReportData ();
                        if (!groups.ContainsKey(values[itemPosition].Data))
                        {
                            List<IReportable> groupedList = new List<IReportable>();
                            groups.Add(values[itemPosition].Data, groupedList);
                        }
                    }
                    // now add the items to their group lists
					foreach (IReportable item in list)
					{
						List<ReportData> values = item.ReportData();
						if (groups.ContainsKey(values[itemPosition].Data))
						{		
                            List<IReportable> groupedList = groups[values[itemPosition].Data];
                            groupedList.Add(item);
						}
					}
				}
			}
			return groups;
		}
		
		
		/// <summary>
		/// Builds a list for the grouping of label names for these reportables.
		/// </summary>
		/// <param name="list">The list.</param>
		/// <returns></returns>
		public SortedList<string, List<IReportable>> BuildLabelGroupList(List<IReportable> list)
		{
			SortedList<string, List<IReportable>> groups = new SortedList<string, List<IReportable>>();
			if (list.Count > 0)
			{	
                // first build a list of the groups.
				foreach (IReportable item in list)
				{
					ILabeled labeled = item as ILabeled;
					if (null == labeled)
						continue;
					foreach (Label label in labeled.Labels)
					{
						if (!groups.ContainsKey(label.Name))
						{
							List<IReportable> newGroup = new List<IReportable>();
							groups.Add (label.Name, newGroup);
						}
					}
				}
				       
                // make sure we have an unknown group for unlabeled things.
                groups.Add("zzunknown", new List<IReportable>());
                foreach (IReportable item in list)
				{
                    if (item is ILabeled)
                    {
                        ILabeled labeled = item as ILabeled;
                        if (labeled.Labels.Count > 0)
                        {
                            foreach (Label label in labeled.Labels)
                            {
                                if (groups.ContainsKey(label.Name))
                                {
                                    List<IReportable> group = groups[label.Name];
                                    group.Add(item);
                                }
                            }
                        }
                        else
                        {
                            List<IReportable> group = groups["zzunknown"];
                            group.Add(item);
                        }
                    }
                }
			}
			return groups;
		}
		
		private void setHTMLReportStart(ref StringBuilder builder, string title)
		{
			// Encoded once here, and the encoded title is used in both the title element and the
			// heading.
			title = WebUtility.HtmlEncode(title);
			builder.AppendLine("<html>");
			builder.AppendLine("<head>");
			builder.AppendLine("<meta http-equiv=\"content-type\" content=\"text/html; charset=UTF-8\">");
			builder.AppendLine(string.Format("<title>{0}</title>", title));
			builder.AppendLine("<link rel='stylesheet' type=text/css href='style.css'>");
			builder.AppendLine("</head>");
			builder.AppendLine("<body style=\"font-family: Microsoft Sans Serif\">");
			builder.AppendLine("<div id=heading>");
			builder.AppendLine(string.Format("<h1 style=\"background-color: #B0C4DE;font-size:14pt;padding-top:5px;padding-bottom:5px;margin-top:0;margin-bottom:1px\">{0}</h1>", title));
			builder.AppendLine("</div>");
			builder.AppendLine("<div id='data'>");
			builder.AppendLine("<table id='reporttable' width='100%'>");
		}
		
		private void setHTMLReportEnd(ref StringBuilder builder)
		{
			builder.AppendLine("</table>");
			builder.AppendLine("</div>");
			builder.AppendLine("</body>");
			builder.AppendLine("</html>");
		}
		
		/// <summary>
		/// Gets the HTML for group by list.
		/// </summary>
		/// <param name="groups">The groups.</param>
		/// <param name="title">The title.</param>
		/// <returns>html.</returns>
		public StringBuilder GetHTMLForGroupByList(SortedList<string, List<IReportable>> groups, string title)
		{
			StringBuilder builder = new StringBuilder();
			setHTMLReportStart(ref builder, title);
			foreach (KeyValuePair<string, List<IReportable>> group in groups)
			{
				builder.AppendLine("<tr class='grouprow' style=\"background-color: #6699CC;font-size:11pt\">");
				builder.AppendLine("<td class='group'>");
				if (group.Key == "zzunknown")
					builder.AppendLine(string.Format("No Group ({1} items)", group.Key, group.Value.Count));
				else
					builder.AppendLine(string.Format("{0} ({1} items)", WebUtility.HtmlEncode(group.Key), group.Value.Count));
				builder.AppendLine("</td>");
				builder.AppendLine("</tr>");
				builder.AppendLine("<tr>");
				List<IReportable> list = group.Value;
				if (list.Count > 0)
				{
					builder.AppendLine("<td>");
					builder.AppendLine("<table width='100%'>");
					builder.AppendLine("<tr class='datatitlerow' style=\"background-color: #D3D3D3;font-size:10pt\">");
					IReportable obj = list[0];
					List<ReportData> firstRDlist = obj.ReportData();
					foreach (ReportData rd in firstRDlist)
					{
						// The first column is matched by reference, and its class is fixed to
						// datatitlerow, so the property passed as {0} does not appear.
						if (rd == firstRDlist[0])
							builder.AppendLine(string.Format("<td width='45%' class='datatitlerow'>{1}</td>", WebUtility.HtmlEncode(rd.Property), WebUtility.HtmlEncode(rd.Title)));
						else
							builder.AppendLine(string.Format("<td class='{0}'>{1}</td>", WebUtility.HtmlEncode(rd.Property), WebUtility.HtmlEncode(rd.Title)));
					}
					builder.AppendLine("</tr>");
					foreach (IReportable robj in list)
					{
						builder.AppendLine("<tr style=\"font-size:9pt\">");
						List<ReportData> rdlist = robj.ReportData();
						if (rdlist.Count > 0)
						{
							foreach (ReportData rd in rdlist)
							{
								builder.AppendLine(string.Format("<td class='{0}'>{1}</td>", WebUtility.HtmlEncode(rd.Property), WebUtility.HtmlEncode(rd.Data)));
							}
						}
						builder.AppendLine("</tr>");
					}
					builder.AppendLine("</table>");
					builder.AppendLine("</td>");
				}	 
				builder.AppendLine("</tr>");
			}
			setHTMLReportEnd(ref builder);
			return builder;
		}
		
		/// <summary>
		/// Gets the HTM Lfor simple list.
		/// </summary>
		/// <param name="list">The list.</param>
		/// <param name="title">The title.</param>
		/// <returns>html.</returns>
		public StringBuilder getHTMLForSimpleList(List<IReportable> list, string title)
		{
			StringBuilder builder = new StringBuilder();
			setHTMLReportStart(ref builder, title);
			builder.AppendLine("<tr class='datatitlerow' style=\"background-color: #D3D3D3;font-size:10pt\">");
			if ((null != list) && (list.Count > 0))
			{
				List<ReportData> rd = list[0].ReportData();
				foreach (ReportData d in rd)
				{
					// The title serves as both the cell's class and its text, and later rows use
					// the same title for their class so the columns line up.
					builder.AppendFormat("<td class='{0}'>{0}</td>\n", WebUtility.HtmlEncode(d.Title));
				}
			}
			builder.AppendLine("</tr>");
			if (null != list)
			{			
				foreach (IReportable task in list)
				{
					builder.AppendLine("<tr class='task-title' style=\"font-size:9pt\">");
					List<ReportData> reportdata = task.ReportData();
					if (reportdata.Count > 0)
					{
						foreach (ReportData rd in reportdata)
						{
							builder.AppendFormat("<td class='{0}'>{1}</td>\n", WebUtility.HtmlEncode(rd.Title), WebUtility.HtmlEncode(rd.Data));
						}
					}
					builder.AppendLine("</tr>");
				}
			}
			setHTMLReportEnd(ref builder);
			return builder;
		}

	}
}
