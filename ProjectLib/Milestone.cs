using System;
using System.Collections.Generic;

namespace ProjectLib
{
	/// <summary>
	/// A dated milestone of a project. It owns the project's top-level tasks; subtasks hang below
	/// their parent tasks.
	/// </summary>
	[Serializable]
	public class Milestone : ProjectObject, ITaskLister, ICloneable
	{
		private string _name = string.Empty;
		private DateTime _due;
		private string _tag = string.Empty;
		private int _priority;
		private string _notes = string.Empty;
		private SortedList<Guid, Task> _taskList = new SortedList<Guid, Task>();

		public Milestone()
			: base()
		{
			_due = DateTime.Today;
		}

		public string Name
		{
			get { return _name; }
			set { if (_name != value) { _name = value; touch(); } }
		}

		public DateTime Due
		{
			get { return _due; }
			set { if (_due != value) { _due = value; touch(); } }
		}

		/// <summary>
		/// The group the milestone belongs to.
		/// </summary>
		public string Tag
		{
			get { return _tag; }
			set { if (_tag != value) { _tag = value; touch(); } }
		}

		public int Priority
		{
			get { return _priority; }
			set { if (_priority != value) { _priority = value; touch(); } }
		}

		public string Notes
		{
			get { return _notes; }
			set { if (_notes != value) { _notes = value; touch(); } }
		}

		public SortedList<Guid, Task> TaskList
		{
			get { return _taskList; }
		}

		/// <summary>
		/// True when the milestone has tasks and all of them are completed.
		/// </summary>
		public bool IsComplete
		{
			get
			{
				MilestoneCountStruct counts = MilestoneCounts;
				return counts.TotalCount > 0 && counts.IncompleteCount == 0;
			}
		}

		/// <summary>
		/// Counts of the top-level tasks, of the subtasks at every depth, and of both together.
		/// </summary>
		public MilestoneCountStruct MilestoneCounts
		{
			get
			{
				MilestoneCountStruct counts = new MilestoneCountStruct();
				foreach (Task task in _taskList.Values)
				{
					counts.TotalCount++;
					if (task.Completed) counts.CompleteCount++;
					else counts.IncompleteCount++;
					foreach (Task sub in task.GetEntireSubTaskList())
					{
						counts.TotalSubTasks++;
						if (sub.Completed) counts.SubCompleteCount++;
						else counts.SubIncompleteCount++;
					}
				}
				foreach (Task task in GetEntireTaskList(null))
				{
					if (task.IsOverDue) counts.TotalOverdue++;
					if (task.Completed && task.CompletedOn.Date <= task.Due.Date) counts.TotalCompletedOnTime++;
				}
				counts.TotalNumberComplete = counts.CompleteCount + counts.SubCompleteCount;
				counts.TotalNumberIncomplete = counts.IncompleteCount + counts.SubIncompleteCount;
				counts.TotalNumberTasks = counts.TotalCount + counts.TotalSubTasks;
				return counts;
			}
		}

		/// <summary>
		/// The top-level tasks, sorted when a comparer is given.
		/// </summary>
		public List<Task> GetTaskList(IComparer<Task> comparer)
		{
			List<Task> list = new List<Task>(_taskList.Values);
			if (null != comparer)
				list.Sort(comparer);
			return list;
		}

		/// <summary>
		/// The top-level tasks and all their subtasks, sorted when a comparer is given.
		/// </summary>
		public List<Task> GetEntireTaskList(IComparer<Task> comparer)
		{
			List<Task> list = new List<Task>();
			foreach (Task task in _taskList.Values)
			{
				list.Add(task);
				list.AddRange(task.GetEntireSubTaskList());
			}
			if (null != comparer)
				list.Sort(comparer);
			return list;
		}

		/// <summary>
		/// Adds a top-level task at the end of the sequence.
		/// </summary>
		public Task AddTask(Task task)
		{
			int sequence = 0;
			foreach (Task t in _taskList.Values)
				sequence = Math.Max(sequence, t.Sequence);
			task.ParentTask = null;
			task.Sequence = sequence + 1;
			task.Deleted = false;
			task.MarkAdded();
			_taskList[task.Id] = task;
			touch();
			Post(PostType.Record, EditType.Add);
			return task;
		}

		public Task AddTask(string taskName, User createdBy)
		{
			return AddTask(new Task(taskName, createdBy));
		}

		public Task NewTask(User createdBy)
		{
			return AddTask(new Task(string.Empty, createdBy));
		}

		public void ReSequenceTasks()
		{
			Task.ReSequence(new List<Task>(_taskList.Values));
		}

		public override string ToString()
		{
			return _name;
		}

		#region ITaskLister Members

		public Task AddTask(Task task, object collection)
		{
			return AddTask(task);
		}

		/// <summary>
		/// Removes a top-level task and marks it deleted. Returns the number of tasks removed.
		/// </summary>
		public int RemoveTask(Task task, object collection)
		{
			if (!_taskList.Remove(task.Id))
				return 0;
			task.Deleted = true;
			touch();
			Post(PostType.Record, EditType.Delete);
			return 1;
		}

		public Task ExecuteRecurrence(Task task)
		{
			return AddTask(task.NextRecurrence());
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// A new milestone with the same data, labels and cloned tasks.
		/// </summary>
		public object Clone()
		{
			Milestone milestone = new Milestone();
			milestone._name = _name;
			milestone._due = _due;
			milestone._tag = _tag;
			milestone._priority = _priority;
			milestone._notes = _notes;
			milestone.Index = Index;
			milestone.Cost = Cost;
			foreach (Label label in Labels)
				milestone.Labels.Add(label);
			foreach (Task task in GetTaskList(new GenericTaskComparerSequence()))
				milestone.AddTask(task.Clone() as Task);
			return milestone;
		}

		#endregion
	}
}
