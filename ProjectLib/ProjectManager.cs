using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ProjectLib
{
	/// <summary>
	/// The root of a project file: projects, users, roles, labels and complexities, the current
	/// selection, the logged-in user and the change posts. The whole graph is what a project file
	/// stores (BinaryFormatter). While a file deserializes, Instance is the manager being loaded,
	/// because the objects' deserialization callbacks read it; afterwards an earlier Instance is
	/// put back, so loading a second file (an import) does not take over the open one.
	/// </summary>
	[Serializable]
	public class ProjectManager : SelroVik.ISubscriber, IAttachable, IDeserializationCallback
	{
		public delegate void TaskExecutorDelegate(Project project, Milestone milestone, Task task);

		private static ProjectManager _instance;
		private static ProjectManager _previousInstance;

		private Guid _id;
		private string _name = string.Empty;
		private long _serializationVersion;
		private DateTime _lastSerialized;
		private User _lastUpdatedBy;
		private bool _securityEnabled;
		private bool _requiresLogin;
		private SortedList<Guid, Project> _projects = new SortedList<Guid, Project>();
		private SortedList<Guid, User> _users = new SortedList<Guid, User>();
		private SortedList<Guid, Role> _roles = new SortedList<Guid, Role>();
		private SortedList<Guid, Label> _labels = new SortedList<Guid, Label>();
		private ComplexityUnitList _complexities = new ComplexityUnitList();
		private PermissionDefinitions _permissionDefinitions = new PermissionDefinitions();
		private List<IAttachment> _attachments = new List<IAttachment>();
		private User _defaultUser;
		private Role _defaultRole;
		// The selection belongs to the window, not the file: a loaded manager starts with nothing current.
		[NonSerialized] private Project _currentProject;
		[NonSerialized] private Milestone _currentMilestone;
		[NonSerialized] private Task _currentTask;
		[NonSerialized] private Note _currentNote;

		[NonSerialized]
		private string _fileName = string.Empty;
		[NonSerialized]
		private bool _dirty;
		[NonSerialized]
		private User _loggedInUser;
		[NonSerialized]
		private int _postSuspension;
		[NonSerialized]
		private bool _postAllCurrentChanges = true;
		[NonSerialized]
		private int _highValue = 2;
		[NonSerialized]
		private int _lowValue = -2;

		[field: NonSerialized]
		public event ProjectDataChangedEvent ProjectDataChanged;
		[field: NonSerialized]
		public event EventHandler CurrentProjectChanged;
		[field: NonSerialized]
		public event EventHandler CurrentMilestoneChanged;
		[field: NonSerialized]
		public event EventHandler CurrentTaskChanged;
		[field: NonSerialized]
		public event EventHandler CurrentNoteChanged;

		public ProjectManager()
		{
			_id = Guid.NewGuid();
			_defaultRole = new Role();
			_defaultRole.Name = "Default";
			_defaultUser = new User();
			_defaultUser.UserName = "Default";
			_defaultUser.Role = _defaultRole;
			adopt(_defaultRole);
			adopt(_defaultUser);
			_complexities.Add(new ComplexityUnit(0, "Very Low", 30));
			_complexities.Add(new ComplexityUnit(1, "Low", 60));
			_complexities.Add(new ComplexityUnit(2, "Medium", 240));
			_complexities.Add(new ComplexityUnit(3, "High", 480));
			_complexities.Add(new ComplexityUnit(4, "Very High", 1440));
		}

		/// <summary>
		/// A manager holding the given projects (an export of some projects). The projects stay
		/// subscribed to the manager they come from.
		/// </summary>
		public ProjectManager(Project[] projects)
			: this()
		{
			foreach (Project project in projects)
				_projects[project.Id] = project;
		}

		#region Serialization

		[OnDeserializing]
		void OnDeserializing(StreamingContext context)
		{
			_previousInstance = _instance;
			_instance = this;
		}

		[OnDeserialized]
		void OnDeserialized(StreamingContext context)
		{
			_fileName = string.Empty;
			_postAllCurrentChanges = true;
			_highValue = 2;
			_lowValue = -2;
			if (null == _attachments)
				_attachments = new List<IAttachment>();
		}

		void IDeserializationCallback.OnDeserialization(object sender)
		{
			if (null != _previousInstance && _instance == this)
				_instance = _previousInstance;
			_previousInstance = null;
		}

		[OnSerializing]
		void OnSerializing(StreamingContext context)
		{
			_serializationVersion++;
			_lastSerialized = DateTime.Now;
			_lastUpdatedBy = (null != _loggedInUser) ? _loggedInUser : _defaultUser;
			// Saved: like the objects (BaseObject.OnSerializing) the manager is clean again.
			_dirty = false;
		}

		/// <summary>
		/// After a load: subscribes every object of the file to this manager and keys the lists by
		/// the objects' ids again.
		/// </summary>
		public void ReSyncLists()
		{
			_projects = rekey(_projects);
			_users = rekey(_users);
			_roles = rekey(_roles);
			_labels = rekey(_labels);
			adopt(_defaultUser);
			adopt(_defaultRole);
			foreach (User user in _users.Values) adopt(user);
			foreach (Role role in _roles.Values) adopt(role);
			foreach (Label label in _labels.Values) adopt(label);
			foreach (Project project in _projects.Values) adoptProject(project);
		}

		private static SortedList<Guid, T> rekey<T>(SortedList<Guid, T> list) where T : BaseObject
		{
			SortedList<Guid, T> result = new SortedList<Guid, T>();
			if (null != list)
			{
				foreach (T item in list.Values)
					result[item.Id] = item;
			}
			return result;
		}

		/// <summary>
		/// The object posts to this manager only (not to another manager that was Instance when it
		/// was made).
		/// </summary>
		private void adopt(BaseObject obj)
		{
			if (null != _instance && _instance != this)
				obj.Unsubscribe(_instance);
			obj.Subscribe(this);
		}

		private void adoptProject(Project project)
		{
			adopt(project);
			foreach (Milestone milestone in project.Milestones.Values)
			{
				adopt(milestone);
				foreach (Task task in milestone.GetEntireTaskList(null))
					adopt(task);
			}
			foreach (Note note in project.GetNoteList(null))
				adopt(note);
		}

		#endregion

		#region Properties

		public static ProjectManager Instance
		{
			get { return _instance; }
			set { _instance = value; }
		}

		public Guid Id
		{
			get { return _id; }
		}

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public string FileName
		{
			get { return _fileName; }
			set { _fileName = value; }
		}

		/// <summary>
		/// Set by every change posted by an object of the file; cleared when the manager is serialized
		/// (saved).
		/// </summary>
		public bool Dirty
		{
			get { return _dirty; }
			set { _dirty = value; }
		}

		/// <summary>
		/// Raised by one each time the manager is serialized (saved).
		/// </summary>
		public long SerializationVersion
		{
			get { return _serializationVersion; }
		}

		public DateTime LastSerialized
		{
			get { return _lastSerialized; }
		}

		/// <summary>
		/// The user logged in when the manager was last serialized.
		/// </summary>
		public User LastUpdatedBy
		{
			get { return _lastUpdatedBy; }
		}

		public bool SecurityEnabled
		{
			get { return _securityEnabled; }
			set { _securityEnabled = value; }
		}

		public bool RequiresLogin
		{
			get { return _requiresLogin; }
			set { _requiresLogin = value; }
		}

		public SortedList<Guid, Project> Projects { get { return _projects; } }
		public SortedList<Guid, User> Users { get { return _users; } }
		public SortedList<Guid, Role> Roles { get { return _roles; } }
		public SortedList<Guid, Label> Labels { get { return _labels; } }
		public ComplexityUnitList Complexities { get { return _complexities; } }
		public PermissionDefinitions PermissionDefinitions { get { return _permissionDefinitions; } }

		/// <summary>
		/// The user of a file without security, and the fallback when a login is cancelled. It is
		/// not one of Users.
		/// </summary>
		public User DefaultUser { get { return _defaultUser; } }

		/// <summary>
		/// The role of DefaultUser. It sets no permission, so every permission is Edit. It is not one
		/// of Roles.
		/// </summary>
		public Role DefaultRole { get { return _defaultRole; } }

		public User LoggedInUser
		{
			get { return _loggedInUser; }
		}

		public int HighValue
		{
			get { return _highValue; }
			set { _highValue = value; }
		}

		public int LowValue
		{
			get { return _lowValue; }
			set { _lowValue = value; }
		}

		/// <summary>
		/// While false, changing the current project, milestone, task or note raises no Current*Changed
		/// event.
		/// </summary>
		public bool PostAllCurrentChanges
		{
			set { _postAllCurrentChanges = value; }
		}

		public Project CurrentProject
		{
			get { return _currentProject; }
			set
			{
				if (_currentProject != value)
				{
					_currentProject = value;
					// The old project's milestone is not current in the new one.
					CurrentMilestone = null;
					raiseCurrent(CurrentProjectChanged);
				}
			}
		}

		public Milestone CurrentMilestone
		{
			get { return _currentMilestone; }
			set
			{
				if (_currentMilestone != value)
				{
					_currentMilestone = value;
					raiseCurrent(CurrentMilestoneChanged);
				}
			}
		}

		public Task CurrentTask
		{
			get { return _currentTask; }
			set
			{
				if (_currentTask != value)
				{
					_currentTask = value;
					raiseCurrent(CurrentTaskChanged);
				}
			}
		}

		public Note CurrentNote
		{
			get { return _currentNote; }
			set
			{
				if (_currentNote != value)
				{
					_currentNote = value;
					raiseCurrent(CurrentNoteChanged);
				}
			}
		}

		private void raiseCurrent(EventHandler handler)
		{
			if (_postAllCurrentChanges && null != handler)
				handler(this, EventArgs.Empty);
		}

		#endregion

		#region Posts

		public void SuspendPostNotification()
		{
			_postSuspension++;
		}

		public void ResumePostNotification()
		{
			ResumePostNotification(false);
		}

		/// <summary>
		/// Suspensions nest. With post true, the last resume sends one Resumed post for everything
		/// held back.
		/// </summary>
		public void ResumePostNotification(bool post)
		{
			_postSuspension--;
			if (_postSuspension < 0)
				_postSuspension = 0;
			if (post && _postSuspension == 0)
				raise(_id, _serializationVersion, PostType.Resumed, EditType.Other, this);
		}

		/// <summary>
		/// Posts a change of the manager as a whole (new file, projects added), so every listener
		/// rebuilds.
		/// </summary>
		public void PostProjectManagerChanges()
		{
			if (_postSuspension == 0)
				raise(_id, _serializationVersion, PostType.Manager, EditType.Modify, this);
		}

		/// <summary>
		/// A change to the manager's own lists (projects, users, roles, labels, attachments) is posted
		/// like an object's change.
		/// </summary>
		private void postChange(EditType editType, object data)
		{
			_dirty = true;
			if (_postSuspension == 0)
				raise(_id, _serializationVersion, PostType.Record, editType, data);
		}

		/// <summary>
		/// Posts even when nothing changed; it still waits for posting to be resumed.
		/// </summary>
		public void ForcePost(PostType postType, EditType editType, object data)
		{
			if (_postSuspension == 0)
				raise(_id, _serializationVersion, postType, editType, data);
		}

		/// <summary>
		/// Receives the posts of the file's objects (BaseObject.Post). Any change but a lock change
		/// makes the manager dirty; the post is passed on as ProjectDataChanged unless posting is
		/// suspended.
		/// </summary>
		public void Signal(object sender, Type type, object data)
		{
			ProjectChangeData change = data as ProjectChangeData;
			if (null == change)
				return;
			if (change.EditType != EditType.Locked && change.EditType != EditType.Unlocked)
				_dirty = true;
			if (_postSuspension == 0)
			{
				BaseObject obj = sender as BaseObject;
				Guid id = (null != obj) ? obj.Id : _id;
				long version = (null != obj) ? obj.Version : _serializationVersion;
				raise(id, version, change.PostType, change.EditType, change.Data);
			}
		}

		private void raise(Guid id, long version, PostType postType, EditType editType, object data)
		{
			ProjectDataChangedEvent handler = ProjectDataChanged;
			if (null != handler)
				handler(id, version, postType, editType, data);
		}

		#endregion

		#region Users, roles and labels

		public void MakeDefaultLoggedIn()
		{
			_loggedInUser = _defaultUser;
		}

		/// <summary>
		/// Finds the user of this file with the same user name (case ignored) and password, and logs
		/// that user in. Returns null, and changes nothing, when there is none.
		/// </summary>
		public User AuthenticateUser(User user)
		{
			if (null == user)
				return null;
			foreach (User candidate in _users.Values)
			{
				if (string.Equals(candidate.UserName, user.UserName, StringComparison.OrdinalIgnoreCase)
					&& (candidate.Password ?? string.Empty) == (user.Password ?? string.Empty))
				{
					_loggedInUser = candidate;
					return candidate;
				}
			}
			return null;
		}

		public List<User> GetUserList()
		{
			return new List<User>(_users.Values);
		}

		/// <summary>
		/// One of Users, or DefaultUser; null when the id is unknown.
		/// </summary>
		public User GetUserByID(Guid id)
		{
			if (_users.ContainsKey(id))
				return _users[id];
			if (null != _defaultUser && _defaultUser.Id == id)
				return _defaultUser;
			return null;
		}

		public void AddUser(User user)
		{
			if (null == user.Role)
				user.Role = _defaultRole;
			_users[user.Id] = user;
			adopt(user);
			postChange(EditType.Add, user);
		}

		public void DeleteUser(User user)
		{
			if (_users.Remove(user.Id))
			{
				user.Deleted = true;
				postChange(EditType.Delete, user);
			}
		}

		public List<Role> GetRoleList()
		{
			return new List<Role>(_roles.Values);
		}

		public Role AddRole(Role role)
		{
			_roles[role.Id] = role;
			adopt(role);
			postChange(EditType.Add, role);
			return role;
		}

		/// <summary>
		/// The users of a deleted role get DefaultRole.
		/// </summary>
		public void DeleteRole(Role role)
		{
			if (_roles.Remove(role.Id))
			{
				role.Deleted = true;
				foreach (User user in _users.Values)
				{
					if (user.Role == role)
						user.Role = _defaultRole;
				}
				postChange(EditType.Delete, role);
			}
		}

		public List<Label> GetLabelList()
		{
			return new List<Label>(_labels.Values);
		}

		public Label AddLabel(string name)
		{
			Label label = new Label();
			label.Name = name;
			_labels[label.Id] = label;
			adopt(label);
			postChange(EditType.Add, label);
			return label;
		}

		/// <summary>
		/// Removes the label from the file and from every project, milestone, task and note.
		/// </summary>
		public void DeleteLabel(Label label)
		{
			if (!_labels.Remove(label.Id))
				return;
			label.Deleted = true;
			foreach (Project project in _projects.Values)
			{
				project.Labels.Remove(label);
				foreach (Milestone milestone in project.Milestones.Values)
				{
					milestone.Labels.Remove(label);
					foreach (Task task in milestone.GetEntireTaskList(null))
						task.Labels.Remove(label);
				}
				foreach (Note note in project.GetNoteList(null))
					note.Labels.Remove(label);
			}
			postChange(EditType.Delete, label);
		}

		/// <summary>
		/// The label names joined with commas.
		/// </summary>
		public string GetLabelString(List<Label> labels)
		{
			List<string> names = new List<string>();
			foreach (Label label in labels)
				names.Add(label.Name);
			return string.Join(",", names.ToArray());
		}

		#endregion

		#region Projects

		public List<Project> GetProjectList()
		{
			return new List<Project>(_projects.Values);
		}

		public Project AddProject(Project project)
		{
			project.Deleted = false;
			_projects[project.Id] = project;
			adoptProject(project);
			postChange(EditType.Add, project);
			return project;
		}

		public Project AddProject(string name)
		{
			Project project = new Project();
			project.ProjectName = name;
			return AddProject(project);
		}

		/// <summary>
		/// Removes the project and marks it deleted; a current selection inside it is cleared.
		/// </summary>
		public void DeleteProject(Project project)
		{
			if (!_projects.Remove(project.Id))
				return;
			project.Deleted = true;
			if (_currentProject == project)
			{
				CurrentNote = null;
				CurrentTask = null;
				CurrentMilestone = null;
				CurrentProject = null;
			}
			postChange(EditType.Delete, project);
		}

		public Note GetNoteByID(Guid id)
		{
			foreach (Project project in _projects.Values)
			{
				foreach (Note note in project.GetNoteList(null))
				{
					if (note.Id == id)
						return note;
				}
			}
			return null;
		}

		/// <summary>
		/// Every task of every milestone of every project, subtasks included.
		/// </summary>
		public List<Task> GetEntireTaskList()
		{
			List<Task> list = new List<Task>();
			foreach (Project project in _projects.Values)
			{
				foreach (Milestone milestone in project.Milestones.Values)
					list.AddRange(milestone.GetEntireTaskList(null));
			}
			return list;
		}

		/// <summary>
		/// Calls method for every task (subtasks included) with its project and milestone.
		/// </summary>
		public void TaskMethodIterator(TaskExecutorDelegate method)
		{
			foreach (Project project in GetProjectList())
			{
				foreach (Milestone milestone in project.GetMilestoneList(null))
				{
					foreach (Task task in milestone.GetEntireTaskList(null))
						method(project, milestone, task);
				}
			}
		}

		/// <summary>
		/// The same bands as ProjectHelper.GetRatingString.
		/// </summary>
		public RatingLevel GetRatingLevel(int high, int low, int rating)
		{
			if (rating >= high)
				return RatingLevel.Highest;
			if (rating > 0)
				return RatingLevel.High;
			if (rating <= low)
				return RatingLevel.Lowest;
			if (rating < 0)
				return RatingLevel.Low;
			return RatingLevel.Normal;
		}

		#endregion

		#region Cost and time roll-ups

		/// <summary>
		/// The task's estimated cost when it overrides the calculation, otherwise the sum of its
		/// subtasks' calculated costs.
		/// </summary>
		public decimal GetTaskCalculatedCost(Task task)
		{
			if (task.OverrideCalculatedCost)
				return GetTaskEstimatedCost(task);
			decimal cost = 0;
			foreach (Task sub in task.SubTasks)
				cost += GetTaskCalculatedCost(sub);
			return cost;
		}

		/// <summary>
		/// The task's cost plus its subtasks' estimated costs.
		/// </summary>
		public decimal GetTaskEstimatedCost(Task task)
		{
			decimal cost = task.Cost;
			foreach (Task sub in task.SubTasks)
				cost += GetTaskEstimatedCost(sub);
			return cost;
		}

		/// <summary>
		/// The time clocked on the task and its subtasks.
		/// </summary>
		public TimeSpan GetTaskCalculatedTime(Task task)
		{
			TimeSpan ts = task.GetClockDuration();
			foreach (Task sub in task.SubTasks)
				ts += GetTaskCalculatedTime(sub);
			return ts;
		}

		public TimeSpan GetTaskEstimatedTime(Task task)
		{
			return task.GetEstimatedTime();
		}

		/// <summary>
		/// The project's fixed cost when it overrides the calculation, otherwise the sum of the
		/// calculated costs of its milestones' top-level tasks.
		/// </summary>
		public decimal GetProjectCalculatedCost(Project project)
		{
			if (project.OverrideCalculatedCost)
				return project.Cost;
			decimal cost = 0;
			foreach (Milestone milestone in project.Milestones.Values)
			{
				foreach (Task task in milestone.TaskList.Values)
					cost += GetTaskCalculatedCost(task);
			}
			return cost;
		}

		#endregion

		#region IAttachable Members

		public IAttachment GetAttachment(Guid id)
		{
			return _attachments.Find(delegate(IAttachment a) { return a.Id == id; });
		}

		public void AddAttachment(IAttachment attachment)
		{
			_attachments.Add(attachment);
			postChange(EditType.Modify, attachment);
		}

		public void RemoveAttachment(IAttachment attachment)
		{
			_attachments.Remove(attachment);
			postChange(EditType.Modify, attachment);
		}

		public List<IAttachment> GetAttachments()
		{
			return new List<IAttachment>(_attachments);
		}

		#endregion
	}
}
