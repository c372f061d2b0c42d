// Stand-in for the Outlook interop assembly (Microsoft.Office.Interop.Outlook), written from the calls the
// project makes. Outlook is a host program that is not here, so this plain stand-in keeps the default task
// folder and its task items in memory for the life of the process: what the exporters save can be read back
// by the importer.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Outlook
{
	public enum OlDefaultFolders
	{
		olFolderTasks
	}

	public enum OlItemType
	{
		olTaskItem
	}

	public enum OlUserPropertyType
	{
		olText,
		olKeyword
	}

	public interface _Application
	{
		NameSpace Session { get; }
	}

	public interface Application : _Application
	{
	}

	public class ApplicationClass : Application
	{
		private static NameSpace _session = new NameSpace();

		public NameSpace Session
		{
			get { return _session; }
		}
	}

	/// <summary>The session; its default folders live as long as the process.</summary>
	public class NameSpace
	{
		private Dictionary<OlDefaultFolders, MAPIFolder> _folders = new Dictionary<OlDefaultFolders, MAPIFolder>();

		public MAPIFolder GetDefaultFolder(OlDefaultFolders folderType)
		{
			lock (_folders)
			{
				MAPIFolder folder;
				if (!_folders.TryGetValue(folderType, out folder))
				{
					folder = new MAPIFolder();
					_folders.Add(folderType, folder);
				}
				return folder;
			}
		}
	}

	public class MAPIFolder
	{
		private Items _items;

		public MAPIFolder()
		{
			_items = new Items(this);
		}

		public Items Items
		{
			get { return _items; }
		}
	}

	/// <summary>The saved items of a folder. Add makes a new item that joins the folder when it is saved.</summary>
	public class Items : IEnumerable
	{
		private MAPIFolder _folder;
		private List<object> _list = new List<object>();

		internal Items(MAPIFolder folder)
		{
			_folder = folder;
		}

		public int Count
		{
			get { return _list.Count; }
		}

		public object Add(object type)
		{
			if (!(type is OlItemType) || (OlItemType)type != OlItemType.olTaskItem)
				throw new NotSupportedException("Only task items can be created.");
			return new TaskItem(this);
		}

		internal void Store(object item)
		{
			if (!_list.Contains(item))
				_list.Add(item);
		}

		public IEnumerator GetEnumerator()
		{
			// a copy, so items saved while the folder is walked do not break the walk
			return new List<object>(_list).GetEnumerator();
		}
	}

	public class TaskItem
	{
		// Outlook's "no date" value
		private static readonly DateTime NoDate = new DateTime(4501, 1, 1);

		private Items _parent;
		private UserProperties _userProperties = new UserProperties();
		private string _subject = "";
		private string _body = "";
		private string _owner = "";
		private bool _complete;
		private int _percentComplete;
		private DateTime _dueDate = NoDate;
		private DateTime _dateCompleted = NoDate;
		private bool _reminderSet;
		private DateTime _reminderTime = NoDate;

		internal TaskItem(Items parent)
		{
			_parent = parent;
		}

		public string Subject
		{
			get { return _subject; }
			set { _subject = value; }
		}

		public string Body
		{
			get { return _body; }
			set { _body = value; }
		}

		public string Owner
		{
			get { return _owner; }
			set { _owner = value; }
		}

		public bool Complete
		{
			get { return _complete; }
			set { _complete = value; }
		}

		public int PercentComplete
		{
			get { return _percentComplete; }
			set { _percentComplete = value; }
		}

		public DateTime DueDate
		{
			get { return _dueDate; }
			set { _dueDate = value; }
		}

		public DateTime DateCompleted
		{
			get { return _dateCompleted; }
			set { _dateCompleted = value; }
		}

		public bool ReminderSet
		{
			get { return _reminderSet; }
			set { _reminderSet = value; }
		}

		public DateTime ReminderTime
		{
			get { return _reminderTime; }
			set { _reminderTime = value; }
		}

		public UserProperties UserProperties
		{
			get { return _userProperties; }
		}

		public void Save()
		{
			_parent.Store(this);
		}
	}

	public class UserProperties : IEnumerable
	{
		private List<UserProperty> _list = new List<UserProperty>();

		public int Count
		{
			get { return _list.Count; }
		}

		/// <summary>Adds the named property, or returns the one of that name already there.</summary>
		public UserProperty Add(string name, OlUserPropertyType type, object addToFolderFields, object displayFormat)
		{
			UserProperty prop = find(name);
			if (prop == null)
			{
				prop = new UserProperty(name, type);
				_list.Add(prop);
			}
			return prop;
		}

		/// <summary>The property by name (or by 1-based position); null when there is none.</summary>
		public UserProperty this[object index]
		{
			get
			{
				if (index is int)
				{
					int i = (int)index;
					return i >= 1 && i <= _list.Count ? _list[i - 1] : null;
				}
				return find(Convert.ToString(index));
			}
		}

		private UserProperty find(string name)
		{
			foreach (UserProperty prop in _list)
				if (String.Equals(prop.Name, name, StringComparison.OrdinalIgnoreCase))
					return prop;
			return null;
		}

		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}
	}

	public class UserProperty
	{
		private string _name;
		private OlUserPropertyType _type;
		private object _value;

		internal UserProperty(string name, OlUserPropertyType type)
		{
			_name = name;
			_type = type;
			_value = "";
		}

		public string Name
		{
			get { return _name; }
		}

		public OlUserPropertyType Type
		{
			get { return _type; }
		}

		public object Value
		{
			get { return _value; }
			set { _value = value; }
		}
	}
}
