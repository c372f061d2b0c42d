using System;
using System.Collections.Generic;

namespace ProjectLib
{
	/// <summary>
	/// A tag applied to labeled objects. The manager keeps one instance per Id in Labels.
	/// </summary>
	[Serializable]
	public class Label : BaseObject
	{
		private string _name;

		public Label()
			: base(Guid.Empty)
		{
			_name = string.Empty;
		}

		public string Name
		{
			get { return _name; }
			set
			{
				if (_name != value)
				{
					_name = value;
					touch();
					Post(PostType.Record, EditType.Modify);
				}
			}
		}

		public override string ToString()
		{
			return _name;
		}
	}

	/// <summary>
	/// Labels passed as a query parameter.
	/// </summary>
	[Serializable]
	public class LabelList : List<Label>
	{
	}

	/// <summary>
	/// A user of a project file, with the role that grants the permissions.
	/// </summary>
	[Serializable]
	public class User : BaseObject
	{
		private string _userName;
		private string _password;
		private Role _role;

		public User()
			: base(Guid.Empty)
		{
			_userName = string.Empty;
			_password = string.Empty;
		}

		public string UserName
		{
			get { return _userName; }
			set
			{
				if (_userName != value)
				{
					_userName = value;
					touch();
				}
			}
		}

		/// <summary>
		/// Compared by ProjectManager.AuthenticateUser together with UserName.
		/// </summary>
		public string Password
		{
			get { return _password; }
			set
			{
				if (_password != value)
				{
					_password = value;
					touch();
				}
			}
		}

		public Role Role
		{
			get { return _role; }
			set
			{
				if (_role != value)
				{
					_role = value;
					touch();
				}
			}
		}

		public override string ToString()
		{
			return _userName;
		}
	}

	/// <summary>
	/// The content of a lock file: who holds the lock (session token), since when, on which file.
	/// </summary>
	[Serializable]
	public class LockInformation
	{
		private string _lockFile;
		private DateTime _lockTime;
		private Guid _lockToken;

		public string LockFile { get { return _lockFile; } set { _lockFile = value; } }
		public DateTime LockTime { get { return _lockTime; } set { _lockTime = value; } }
		public Guid LockToken { get { return _lockToken; } set { _lockToken = value; } }
	}

	/// <summary>
	/// What a post carries to the subscribers (BaseObject.Post, ProjectManager.ForcePost).
	/// </summary>
	public class ProjectChangeData
	{
		private PostType _postType;
		private EditType _editType;
		private object _data;

		public ProjectChangeData(PostType postType, EditType editType, object data)
		{
			_postType = postType;
			_editType = editType;
			_data = data;
		}

		public PostType PostType { get { return _postType; } }
		public EditType EditType { get { return _editType; } }
		public object Data { get { return _data; } }
	}

	/// <summary>
	/// One clock-in/clock-out interval. It starts at construction and is completed by ClockOut.
	/// </summary>
	[Serializable]
	public class ClockEvent
	{
		private DateTime _clockIn;
		private DateTime _clockOut;
		private bool _completed;

		public ClockEvent()
		{
			_clockIn = DateTime.Now;
			_completed = false;
		}

		public DateTime ClockInTime { get { return _clockIn; } set { _clockIn = value; } }
		public DateTime ClockOutTime { get { return _clockOut; } set { _clockOut = value; } }
		public bool Completed { get { return _completed; } }

		public void ClockOut()
		{
			_clockOut = DateTime.Now;
			_completed = true;
		}

		/// <summary>
		/// An open interval counts up to now.
		/// </summary>
		public TimeSpan Duration
		{
			get { return (_completed ? _clockOut : DateTime.Now) - _clockIn; }
		}
	}

	/// <summary>
	/// Request from a view or plug-in to the main window about a task, milestone, project or note.
	/// Lister is the milestone or parent task that holds Task.
	/// </summary>
	public class TaskSummaryMessage
	{
		private TaskSummaryMessageType _messageType;
		private Project _project;
		private Milestone _milestone;
		private Task _task;
		private Note _note;
		private ITaskLister _lister;

		public TaskSummaryMessageType MessageType { get { return _messageType; } set { _messageType = value; } }
		public Project Project { get { return _project; } set { _project = value; } }
		public Milestone Milestone { get { return _milestone; } set { _milestone = value; } }
		public Task Task { get { return _task; } set { _task = value; } }
		public Note Note { get { return _note; } set { _note = value; } }
		public ITaskLister Lister { get { return _lister; } set { _lister = value; } }
	}

	/// <summary>
	/// Collects the outcome of IMergeable.Merge.
	/// </summary>
	public class MergeResult
	{
	}

	/// <summary>
	/// A work packet of a BacklogItem.
	/// </summary>
	[Serializable]
	public class Packet : BaseObject
	{
		private string _name = string.Empty;

		public Packet()
			: base(Guid.Empty)
		{
		}

		public string Name
		{
			get { return _name; }
			set
			{
				if (_name != value)
				{
					_name = value;
					touch();
				}
			}
		}
	}

	/// <summary>
	/// Base of the chart visuals: holds the edit mode every IProjectVisual carries.
	/// </summary>
	public class ProjectChartBase
	{
		private EditModeType _mode;

		public EditModeType Mode
		{
			get { return _mode; }
			set { _mode = value; }
		}
	}
}
