using System;
using System.Collections.Generic;
using System.Text;

namespace ProjectLib
{
	/// <summary>
	/// A task of a milestone, or a subtask of another task. It keeps its own subtasks and links to
	/// other tasks, the assignment, completion, rating, estimates, recurrence, clock events,
	/// comments and attachments.
	/// </summary>
	[Serializable]
	public class Task : ClockedObject, ITaskLister, ICommentable, IReportable, ICloneable
	{
		private string _taskName;
		private string _notes = string.Empty;
		private string _key = string.Empty;
		private int _sequence;
		private DateTime _start;
		private DateTime _due;
		private bool _completed;
		private DateTime _completedOn;
		private User _completedBy;
		private int _percentCompleted;
		private int _rating;
		private User _assignedUser;
		private ComplexityUnit _complexity;
		private TimeSpan _manualEstimate;
		private bool _useManualEstimate;
		private bool _recurrence;
		private int _recurrenceDays;
		private int _recurrenceSetting;
		private bool _new = true;
		private Task _parentTask;
		private List<Task> _subTasks = new List<Task>();
		private List<Task> _linkedTasks = new List<Task>();
		private List<Comment> _comments = new List<Comment>();

		public Task(string name, User createdBy)
			: base()
		{
			_taskName = name;
			_start = DateTime.Today;
			_due = DateTime.Today;
			// The task form's recurrence field starts at one day.
			_recurrenceDays = 1;
			if (null != createdBy)
			{
				CreatedBy = createdBy;
				LastUpdatedBy = createdBy;
			}
		}

		#region Properties

		public string TaskName
		{
			get { return _taskName; }
			set { if (_taskName != value) { _taskName = value; touch(); } }
		}

		public string Notes
		{
			get { return _notes; }
			set { if (_notes != value) { _notes = value; touch(); } }
		}

		public string Key
		{
			get { return _key; }
			set { if (_key != value) { _key = value; touch(); } }
		}

		/// <summary>
		/// Position among the siblings, 1 based; set when the task is added and by ReSequenceTasks.
		/// </summary>
		public int Sequence
		{
			get { return _sequence; }
			set { if (_sequence != value) { _sequence = value; touch(); } }
		}

		public DateTime Start
		{
			get { return _start; }
			set { if (_start != value) { _start = value; touch(); } }
		}

		public DateTime Due
		{
			get { return _due; }
			set { if (_due != value) { _due = value; touch(); } }
		}

		public bool Completed
		{
			get { return _completed; }
		}

		public DateTime CompletedOn
		{
			get { return _completedOn; }
			set { if (_completedOn != value) { _completedOn = value; touch(); } }
		}

		public User CompletedBy
		{
			get { return _completedBy; }
			set { if (_completedBy != value) { _completedBy = value; touch(); } }
		}

		/// <summary>
		/// The percent the user chose; it is kept apart from Completed, which counts as 100 %.
		/// </summary>
		public int PercentCompleted
		{
			get { return _percentCompleted; }
			set { if (_percentCompleted != value) { _percentCompleted = value; touch(); } }
		}

		public int Rating
		{
			get { return _rating; }
			set { if (_rating != value) { _rating = value; touch(); } }
		}

		public User AssignedUser
		{
			get { return _assignedUser; }
			set
			{
				if (_assignedUser != value)
				{
					_assignedUser = value;
					touch();
					Post(PostType.Record, EditType.Modify);
				}
			}
		}

		public ComplexityUnit Complexity
		{
			get { return _complexity; }
			set { if (_complexity != value) { _complexity = value; touch(); } }
		}

		public TimeSpan ManualEstimate
		{
			get { return _manualEstimate; }
			set { if (_manualEstimate != value) { _manualEstimate = value; touch(); } }
		}

		public bool UseManualEstimate
		{
			get { return _useManualEstimate; }
			set { if (_useManualEstimate != value) { _useManualEstimate = value; touch(); } }
		}

		/// <summary>
		/// A recurring task makes its next instance when it is completed (ExecuteRecurrence).
		/// </summary>
		public bool Recurrence
		{
			get { return _recurrence; }
			set { if (_recurrence != value) { _recurrence = value; touch(); } }
		}

		public int RecurrenceDays
		{
			get { return _recurrenceDays; }
			set { if (_recurrenceDays != value) { _recurrenceDays = value; touch(); } }
		}

		/// <summary>
		/// 0: the next instance is due RecurrenceDays after the completion date; 1: after the due date.
		/// </summary>
		public int RecurrenceSetting
		{
			get { return _recurrenceSetting; }
			set { if (_recurrenceSetting != value) { _recurrenceSetting = value; touch(); } }
		}

		/// <summary>
		/// True until the task has been added to a milestone or a parent task.
		/// </summary>
		public bool New
		{
			get { return _new; }
		}

		public Task ParentTask
		{
			get { return _parentTask; }
			set { _parentTask = value; }
		}

		public Task TopMostTask
		{
			get
			{
				Task task = this;
				while (null != task._parentTask)
					task = task._parentTask;
				return task;
			}
		}

		public List<Task> SubTasks
		{
			get { return _subTasks; }
		}

		public List<Task> LinkedTasks
		{
			get { return _linkedTasks; }
		}

		public bool ClockedIn
		{
			get { return IsClockedIn(); }
		}

		public bool IsOverDue
		{
			get { return !_completed && _due.Date < DateTime.Today; }
		}

		public bool IsDueToday
		{
			get { return !_completed && _due.Date == DateTime.Today; }
		}

		/// <summary>
		/// The names of the parent tasks from the top, without this task; "" for a top task.
		/// </summary>
		public string TaskPathString
		{
			get
			{
				if (null == _parentTask)
					return string.Empty;
				return _parentTask.GetFullTaskPathString(" > ", false, -1);
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Completing stamps CompletedOn and, when a user is given, CompletedBy; a recurring task then
		/// has its next instance made by its milestone or parent task. Clearing drops CompletedBy.
		/// Setting the same state again does nothing.
		/// </summary>
		public void SetCompleted(bool completed, User user)
		{
			if (_completed == completed)
				return;
			_completed = completed;
			if (_completed)
			{
				_completedOn = DateTime.Now;
				if (null != user)
					_completedBy = user;
			}
			else
			{
				_completedBy = null;
			}
			touch();
			Post(PostType.Record, EditType.Modify);

			if (_completed && _recurrence)
			{
				ITaskLister lister = _parentTask;
				if (null == lister)
					lister = new ProjectHelper(ProjectManager.Instance).GetTaskMilestone(this);
				if (null != lister)
					lister.ExecuteRecurrence(this);
			}
		}

		/// <summary>
		/// Called by the list the task joins: it is no longer New.
		/// </summary>
		internal void MarkAdded()
		{
			_new = false;
		}

		public bool IsSubTask()
		{
			return null != _parentTask;
		}

		public bool IsSubTasksComplete()
		{
			foreach (Task task in _subTasks)
			{
				if (!task.Completed)
					return false;
			}
			return true;
		}

		public void IncreaseRating()
		{
			Rating = _rating + 1;
			Post(PostType.Record, EditType.Modify);
		}

		public void DecreaseRating()
		{
			Rating = _rating - 1;
			Post(PostType.Record, EditType.Modify);
		}

		public void AddSubTask(Task task)
		{
			task._parentTask = this;
			task._new = false;
			task.Deleted = false;
			task._sequence = _subTasks.Count + 1;
			_subTasks.Add(task);
			touch();
			Post(PostType.Record, EditType.Add);
		}

		public void RemoveSubTask(Task task)
		{
			if (_subTasks.Remove(task))
			{
				task._parentTask = null;
				touch();
				Post(PostType.Record, EditType.Delete);
			}
		}

		/// <summary>
		/// Numbers the subtasks 1..n in their present sequence order.
		/// </summary>
		public void ReSequenceTasks()
		{
			ReSequence(_subTasks);
		}

		internal static void ReSequence(List<Task> tasks)
		{
			List<Task> list = new List<Task>(tasks);
			list.Sort(new GenericTaskComparerSequence());
			for (int i = 0; i < list.Count; i++)
				list[i].Sequence = i + 1;
		}

		public void AddLinkedTask(Task task)
		{
			if (!_linkedTasks.Contains(task))
			{
				_linkedTasks.Add(task);
				touch();
				Post(PostType.Record, EditType.Modify);
			}
		}

		public void AddLinkedTasks(List<Task> tasks)
		{
			foreach (Task task in tasks)
				AddLinkedTask(task);
		}

		/// <summary>
		/// All subtasks at every depth, parents before their children.
		/// </summary>
		public List<Task> GetEntireSubTaskList()
		{
			List<Task> list = new List<Task>();
			foreach (Task task in _subTasks)
			{
				list.Add(task);
				list.AddRange(task.GetEntireSubTaskList());
			}
			return list;
		}

		/// <summary>
		/// The names from the top task down to this one joined by split (bottom up when reverse).
		/// </summary>
		public string GetFullTaskPathString(string split, bool reverse, int level)
		{
			List<string> names = new List<string>();
			for (Task task = this; null != task; task = task._parentTask)
				names.Insert(0, task._taskName);
			if (reverse)
				names.Reverse();
			return string.Join(split, names.ToArray());
		}

		public bool HasAnyLabel(LabelList labels)
		{
			foreach (Label label in labels)
			{
				foreach (Label own in Labels)
				{
					if (own.Id == label.Id)
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The manual estimate when chosen, otherwise the complexity's minutes plus the subtasks'
		/// estimates.
		/// </summary>
		public TimeSpan GetEstimatedTime()
		{
			if (_useManualEstimate)
				return _manualEstimate;
			TimeSpan ts = TimeSpan.Zero;
			if (null != _complexity)
				ts = new TimeSpan(0, _complexity.Minutes, 0);
			foreach (Task task in _subTasks)
				ts += task.GetEstimatedTime();
			return ts;
		}

		public string GetEstimatedTimeString()
		{
			return ProjectHelper.GetTimeSpanString(GetEstimatedTime());
		}

		/// <summary>
		/// Short flags for the task grid: C clocked in, S subtasks, L linked tasks, N notes,
		/// R recurring, O overdue.
		/// </summary>
		public string GetIndicatorString()
		{
			StringBuilder sb = new StringBuilder();
			if (IsClockedIn()) sb.Append("C");
			if (_subTasks.Count > 0) sb.Append("S");
			if (_linkedTasks.Count > 0) sb.Append("L");
			if (!string.IsNullOrEmpty(_notes)) sb.Append("N");
			if (_recurrence) sb.Append("R");
			if (IsOverDue) sb.Append("O");
			return sb.ToString();
		}

		public SortedList<string, ReportData> ReportDataHash()
		{
			SortedList<string, ReportData> hash = new SortedList<string, ReportData>();
			foreach (ReportData data in ReportData())
				hash[data.Property] = data;
			return hash;
		}

		public override string ToString()
		{
			return _taskName;
		}

		#endregion

		#region ITaskLister Members

		/// <summary>
		/// collection tells which list: LinkedTasks links the task, anything else adds a subtask.
		/// </summary>
		public Task AddTask(Task task, object collection)
		{
			if (collection == _linkedTasks)
				AddLinkedTask(task);
			else
				AddSubTask(task);
			return task;
		}

		/// <summary>
		/// Unlinks the task when collection is LinkedTasks, otherwise removes the subtask and marks
		/// it deleted. Returns the number of tasks removed.
		/// </summary>
		public int RemoveTask(Task task, object collection)
		{
			if (collection == _linkedTasks)
			{
				if (!_linkedTasks.Remove(task))
					return 0;
				touch();
				Post(PostType.Record, EditType.Modify);
				return 1;
			}
			if (!_subTasks.Contains(task))
				return 0;
			RemoveSubTask(task);
			task.Deleted = true;
			return 1;
		}

		public Task ExecuteRecurrence(Task task)
		{
			Task next = task.NextRecurrence();
			AddSubTask(next);
			return next;
		}

		/// <summary>
		/// The next instance of a recurring task: a copy that is due RecurrenceDays after the
		/// completion date (setting 0) or the due date (setting 1).
		/// </summary>
		internal Task NextRecurrence()
		{
			Task next = Clone() as Task;
			DateTime from = (_recurrenceSetting == 0) ? _completedOn : _due;
			next._due = from.Date.AddDays(_recurrenceDays);
			next._start = from.Date;
			return next;
		}

		#endregion

		#region ICommentable Members

		public Comment GetComment(Guid id)
		{
			return _comments.Find(delegate(Comment c) { return c.Id == id; });
		}

		public void AddComment(Comment comment)
		{
			_comments.Add(comment);
			touch();
			Post(PostType.Record, EditType.Modify);
		}

		public void RemoveComment(Comment comment)
		{
			_comments.Remove(comment);
			touch();
			Post(PostType.Record, EditType.Modify);
		}

		public List<Comment> GetComments()
		{
			return new List<Comment>(_comments);
		}

		#endregion

		#region IReportable Members

		public List<ReportData> ReportData()
		{
			List<ReportData> list = new List<ReportData>();
			string assigned = (null == _assignedUser) ? "" : _assignedUser.ToString();
			list.Add(new ReportData("Task", "TaskName", _taskName, true, 300, _taskName, typeof(string)));
			list.Add(new ReportData("Due", "Due", _due.ToShortDateString(), 100, _due));
			list.Add(new ReportData("Rating", "Rating", _rating.ToString(), 60, _rating));
			list.Add(new ReportData("Assigned To", "AssignedUser", assigned, 100, assigned));
			list.Add(new ReportData("Completed", "Completed", _completed.ToString(), 60, _completed));
			list.Add(new ReportData("Completed On", "CompletedOn", _completed ? _completedOn.ToShortDateString() : "", 100, _completedOn));
			list.Add(new ReportData("Percent Completed", "PercentCompleted", (_completed ? 100 : _percentCompleted).ToString(), 60, _completed ? 100 : _percentCompleted));
			list.Add(new ReportData("Key", "Key", _key, true, 60, _key, typeof(string)));
			list.Add(new ReportData("Labels", "Labels", GetLabelString(), 100, GetLabelString()));
			list.Add(new ReportData("Time Spent", "ClockDuration", GetClockDurationString(), 80, GetClockDuration()));
			list.Add(new ReportData("Created On", "CreatedOn", CreatedOn.ToShortDateString(), 100, CreatedOn));
			return list;
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// A new, open task with the same data, labels and cloned subtasks; clock events, comments,
		/// attachments, links and completion are not copied.
		/// </summary>
		public object Clone()
		{
			Task task = new Task(_taskName, ProjectManager.Instance == null ? CreatedBy : ProjectManager.Instance.LoggedInUser);
			task._notes = _notes;
			task._key = _key;
			task._sequence = _sequence;
			task._start = _start;
			task._due = _due;
			task._rating = _rating;
			task._assignedUser = _assignedUser;
			task._complexity = _complexity;
			task._manualEstimate = _manualEstimate;
			task._useManualEstimate = _useManualEstimate;
			task._recurrence = _recurrence;
			task._recurrenceDays = _recurrenceDays;
			task._recurrenceSetting = _recurrenceSetting;
			task.Index = Index;
			task.Cost = Cost;
			task.OverrideCalculatedCost = OverrideCalculatedCost;
			foreach (Label label in Labels)
				task.Labels.Add(label);
			foreach (Task sub in _subTasks)
			{
				Task subClone = sub.Clone() as Task;
				subClone._parentTask = task;
				subClone._new = false;
				task._subTasks.Add(subClone);
			}
			return task;
		}

		#endregion
	}
}
