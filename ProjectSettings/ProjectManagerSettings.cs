/*
 * Holds the application's user preferences as one serializable object, reached through a static
 * instance that is created on first use. A set of typed key/value stores shares one rule: reading
 * a missing key stores the supplied default, so that value sticks until a Set call replaces it.
 * Column size entries follow the same rule, with a new default instance created and stored on
 * first request. Because constructors do not run during formatter deserialization, a hook
 * afterwards restores the print document and any null or empty fields to the constructor's
 * defaults. A static helper shortens long path names for display by putting an ellipsis in the
 * middle.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

using SettingsLib;

namespace ProjectSettings
{
	[Serializable]
	public class ProjectManagerSettings : IProjectSettings
	{
		/// <summary>
		/// Not written to the stream, so it is always null after deserialization until
		/// OnDeserialized recreates it.
		/// </summary>
		[NonSerialized]
		private PrintDocument _doc;

		/// <summary>
		/// Shared across all instances and set to the print document of whichever instance was most
		/// recently constructed or deserialized.
		/// </summary>
		[NonSerialized] 
		public static PrintDocument Document;

		private SortedList<string, TaskListViewColumnSizes> _taskListViewColumnSizes;
		private SortedList<string, TaskSummaryColumnSizes> _taskSummaryColumnSizes;
		private SortedList<string, ProjectGridColumnSizes> _projectGridColumnSizes;
		private SortedList<string, MilestoneGridColumnSizes> _milestoneGridColumnSizes;

		private Dictionary<Guid, Guid> _lastProjectSelected;

		private SortedList<string, int> _integerSettings;
		private SortedList<string, bool> _booleanSettings;
		private SortedList<string, string> _stringSettings;
		private SortedList<string, Point> _pointSettings;
		private SortedList<string, Size> _sizeSettings;
		private SortedList<string, Color> _colorSettings;
		private SortedList<string, DateTime> _dateSettings;
		private SortedList<string, object> _objectSettings;

		public static ProjectManagerSettings _settings;

		private Guid _clientID;
		private Point _mainFormLocation;
		private Size _mainFormSize;
		private bool _mainFormMaximized;
		private string _fileName;

		/// <summary>
		/// These defaults must stay in step with the ones OnDeserialized applies, because
		/// deserialization skips this constructor.
		/// </summary>
		public ProjectManagerSettings()
		{
			_clientID = Guid.Empty;

			// default print settings
			_doc = new PrintDocument();
			Document = _doc;

			_mainFormLocation = new Point (10,10);
			_mainFormSize = new Size(1080,700);
			_mainFormMaximized = false;
			_fileName = "projects.pmd";

			_taskListViewColumnSizes = new SortedList<string, TaskListViewColumnSizes>();
			_taskSummaryColumnSizes = new SortedList<string, TaskSummaryColumnSizes>();
			_projectGridColumnSizes = new SortedList<string, ProjectGridColumnSizes>();
			_milestoneGridColumnSizes = new SortedList<string, MilestoneGridColumnSizes>();

			_lastProjectSelected = new Dictionary<Guid, Guid>();

			_objectSettings  = new SortedList<string, object>();
			_integerSettings = new SortedList<string, int>();
			_booleanSettings = new SortedList<string, bool>();
			_stringSettings  = new SortedList<string, string>();
			_pointSettings   = new SortedList<string, Point>();
			_sizeSettings    = new SortedList<string, Size>();
			_colorSettings   = new SortedList<string, Color>();
			_dateSettings    = new SortedList<string, DateTime>();
		}

		/// <summary>
		/// Runs after the formatter has filled the serialized fields. Any field absent from the
		/// stream is still null or zero here, so each check repairs one field in the same way the
		/// constructor would set it.
		/// </summary>
		[OnDeserialized()]
		internal void OnDeserialized(StreamingContext context)
		{
			// IsEmpty is also true for a saved location of exactly (0,0), so that position is
			// reset to (10,10) as well, and likewise a 0x0 size becomes 1080x700.
			if (_mainFormLocation.IsEmpty == true) _mainFormLocation = new Point(10,10);
			if (_mainFormSize.IsEmpty     == true) _mainFormSize     = new Size(1080,700);
			if (_doc == null)
			{
				_doc = new PrintDocument();
				Document = _doc;
			}
			if (_fileName == null) _fileName = "projects.pmd";

			if (_taskListViewColumnSizes == null) _taskListViewColumnSizes = new SortedList<string, TaskListViewColumnSizes>();
			if (_taskSummaryColumnSizes == null) _taskSummaryColumnSizes = new SortedList<string, TaskSummaryColumnSizes>();
			if (_projectGridColumnSizes == null) _projectGridColumnSizes = new SortedList<string, ProjectGridColumnSizes>();
			if (_milestoneGridColumnSizes == null) _milestoneGridColumnSizes = new SortedList<string, MilestoneGridColumnSizes>();

			if (_lastProjectSelected == null) _lastProjectSelected = new Dictionary<Guid, Guid>();

			if (_objectSettings == null)  _objectSettings  = new SortedList<string, object>();
			if (_integerSettings == null) _integerSettings = new SortedList<string, int>();
			if (_booleanSettings == null) _booleanSettings = new SortedList<string, bool>();
			if (_stringSettings == null)  _stringSettings  = new SortedList<string, string>();
			if (_pointSettings == null)   _pointSettings   = new SortedList<string, Point>();
			if (_sizeSettings == null)    _sizeSettings    = new SortedList<string, Size>();
			if (_colorSettings == null)   _colorSettings   = new SortedList<string, Color>();
			if (_dateSettings == null)    _dateSettings    = new SortedList<string, DateTime>();
		}

		/// <summary>
		/// The getter creates a default instance when none has been assigned. The setter lets a
		/// loaded instance replace it, and assigning null makes the next read build a fresh
		/// default.
		/// </summary>
		static public ProjectManagerSettings Settings
		{
			get
			{
				if (_settings == null)
				{
					_settings = new ProjectManagerSettings();
				}
				return _settings;
			}
			set
			{
				_settings = value;
			}
		}

		/// <summary>
		/// When the key is missing, the default is added before it is returned, so a later call
		/// with a different default still gets the first one. A null key makes ContainsKey throw.
		/// </summary>
		public object GetObject(string key, object defaultValue)
		{
			if (_objectSettings.ContainsKey(key) == true)
			{
				return _objectSettings[key];
			}
			else
			{
				_objectSettings.Add(key, defaultValue);
				return defaultValue;
			}
		}

		/// <summary>
		/// Replaces the value when the key exists and adds it otherwise, so unlike a bare Add it
		/// never throws on a duplicate key.
		/// </summary>
		public void SetObject(string key, object value)
		{
			if (_objectSettings.ContainsKey(key) == true)
			{
				_objectSettings[key] = value;
			}
			else
			{
				_objectSettings.Add(key, value);
			}
		}

		/// <summary>
		/// Uses the same get-or-store-default pattern as GetObject, as do the other typed getters
		/// below.
		/// </summary>
		public int GetInteger(string key, int defaultValue)
		{
			if (_integerSettings.ContainsKey(key) == true)
			{
				return _integerSettings[key];
			}
			else
			{
				_integerSettings.Add(key, defaultValue);
				return defaultValue;
			}
		}

		public void SetInteger(string key, int value)
		{
			if (_integerSettings.ContainsKey(key) == true)
			{
				_integerSettings[key] = value;
			}
			else
			{
				_integerSettings.Add(key, value);
			}
		}

		public bool GetBoolean(string key, bool defaultValue)
		{
			if (_booleanSettings.ContainsKey(key) == true)
			{
				return _booleanSettings[key];
			}
			else
			{
				_booleanSettings.Add(key, defaultValue);
				return defaultValue;
			}
		}

		public void SetBoolean(string key, bool value)
		{
			if (_booleanSettings.ContainsKey(key) == true)
			{
				_booleanSettings[key] = value;
			}
			else
			{
				_booleanSettings.Add(key, value);
			}
		}

		/// <summary>
		/// A null default is stored as a null value and returned again on later calls.
		/// </summary>
		public string GetString(string key, string defaultValue)

		{
			if (_stringSettings.ContainsKey(key) == true)
			{
				return _stringSettings[key];
			}
			else
			{
				_stringSettings.Add(key, defaultValue);
				return defaultValue;
			}
		}

		public void SetString(string key, string value)
		{
			if (_stringSettings.ContainsKey(key) == true)
			{
				_stringSettings[key] = value;
			}
			else
			{
				_stringSettings.Add(key, value);
			}
		}

		public Point GetPoint(string key, Point defaultValue)
		{
			if (_pointSettings.ContainsKey(key) == true)
			{
				return _pointSettings[key];
			}
			else
			{
				_pointSettings.Add(key, defaultValue);
				return defaultValue;
			}
		}

		public void SetPoint(string key, Point value)
		{
			if (_pointSettings.ContainsKey(key) == true)
			{
				_pointSettings[key] = value;
			}
			else
			{
				_pointSettings.Add(key, value);
			}
		}

		public Size GetSize(string key, Size defaultValue)
		{
			if (_sizeSettings.ContainsKey(key) == true)
			{
				return _sizeSettings[key];
			}
			else
			{
				_sizeSettings.Add(key, defaultValue);
				return defaultValue;
			}
		}

		public void SetSize(string key, Size value)
		{
			if (_sizeSettings.ContainsKey(key) == true)
			{
				_sizeSettings[key] = value;
			}
			else
			{
				_sizeSettings.Add(key, value);
			}
		}

		public Color GetColor(string key, Color defaultValue)
		{
			if (_colorSettings.ContainsKey(key) == true)
			{
				return _colorSettings[key];
			}
			else
			{
				_colorSettings.Add(key, defaultValue);
				return defaultValue;
			}
		}

		public void SetColor(string key, Color value)
		{
			if (_colorSettings.ContainsKey(key) == true)
			{
				_colorSettings[key] = value;
			}
			else
			{
				_colorSettings.Add(key, value);
			}
		}

		public DateTime GetDate(string key, DateTime defaultValue)
		{
			if (_dateSettings.ContainsKey(key) == true)
			{
				return _dateSettings[key];
			}
			else
			{
				_dateSettings.Add(key, defaultValue);
				return defaultValue;
			}
		}

		public void SetDate(string key, DateTime value)
		{
			if (_dateSettings.ContainsKey(key) == true)
			{
				_dateSettings[key] = value;
			}
			else
			{
				_dateSettings.Add(key, value);
			}
		}

		/// <summary>
		/// Returns the live dictionary rather than a copy, so callers change the persisted entries
		/// directly; there is no setter.
		/// </summary>
		public Dictionary<Guid, Guid> LastProjectSelected
		{
			get
			{
				return _lastProjectSelected;
			}
		}

		/// <summary>
		/// A missing key gets a newly constructed default entry, which is stored and then returned,
		/// so later calls with that key get the stored entry. The three methods that follow use the
		/// same pattern.
		/// </summary>
		public TaskListViewColumnSizes GetTaskListViewColumnSizes(string key)
		{
			if (_taskListViewColumnSizes.ContainsKey(key) == true)
			{
				return _taskListViewColumnSizes[key];
			}
			else
			{
				TaskListViewColumnSizes sizes = new TaskListViewColumnSizes();
				_taskListViewColumnSizes.Add(key, sizes);
				return sizes;
			}
		}

		public TaskSummaryColumnSizes GetSummaryColumnSizes(string key)
		{
			if (_taskSummaryColumnSizes.ContainsKey(key) == true)
			{
				return _taskSummaryColumnSizes[key];
			}
			else
			{
				TaskSummaryColumnSizes sizes = new TaskSummaryColumnSizes();
				_taskSummaryColumnSizes.Add(key, sizes);
				return sizes;
			}
		}

		public ProjectGridColumnSizes GetProjectGridColumnSizes(string key)
		{
			if (_projectGridColumnSizes.ContainsKey(key) == true)
			{
				return _projectGridColumnSizes[key];
			}
			else
			{
				ProjectGridColumnSizes sizes = new ProjectGridColumnSizes();
				_projectGridColumnSizes.Add(key, sizes);
				return sizes;
			}
		}

		public MilestoneGridColumnSizes GetMilestoneGridColumnSizes(string key)
		{
			if (_milestoneGridColumnSizes.ContainsKey(key) == true)
			{
				return _milestoneGridColumnSizes[key];
			}
			else
			{
				MilestoneGridColumnSizes sizes = new MilestoneGridColumnSizes();
				_milestoneGridColumnSizes.Add(key, sizes);
				return sizes;
			}
		}

		public Guid ClientID
		{
			get
			{
				return _clientID;
			}
			set
			{
				_clientID = value;
			}
		}

		public Point MainFormLocation
		{
			get
			{
				return _mainFormLocation;
			}
			set
			{
				_mainFormLocation = value;
			}
		}

		public Size MainFormSize
		{
			get
			{
				return _mainFormSize;
			}
			set
			{
				_mainFormSize = value;
			}
		}

		public bool MainFormMaximized
		{
			get
			{
				return _mainFormMaximized;
			}
			set
			{
				_mainFormMaximized = value;
			}
		}

		public string FileName
		{
			get
			{
				return _fileName;
			}
			set
			{
				_fileName = value;
			}
		}

		/// <summary>
		/// Shortens a pathname by adding an Elipsis to the middle.
		/// </summary>
		static public string ShortenPathname(string pathname, int maxLength)
		{
			// Paths that already fit are returned unchanged, including any original separators.
			if (pathname.Length <= maxLength) return pathname;

			// get the drive string
			string drive = Path.GetPathRoot(pathname);
			// Path.GetPathRoot returns a UNC root without its trailing separator, so one is added.
			// This lets the Substring below remove the separator along with the root.
			if (drive.Length > 3) drive += Path.DirectorySeparatorChar;

			// remove the drive string from the string
			string withoutDrive = pathname.Substring(drive.Length);

			string [] dirs = withoutDrive.Split(new Char [] {Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar});
			int lastPath = dirs.GetLength(0) - 1;

			// if there is only one folder, cut the middle out.
			// if the folder name is less than 6 characters long, the
			// pathname is left as it is.

			if (dirs.GetLength(0) == 1)
			{
				// Example with "C:\abcdefghijkl" and maxLength 10: 3+6 is below 10, so the first 7
				// characters plus "..." give "C:\abcd...", exactly 10 characters.
				if (dirs[ 0 ].Length > 5)
				{
					// if the drive + 6 is already too long, cut from the drive.
					if (drive.Length + 6 >= maxLength) return drive + dirs[ 0 ].Substring(0, 3) + "...";
					else return pathname.Substring(0, maxLength - 3) + "...";
				}
				return pathname;
			}
			else
			{
				// compute how big the smallest path string is
				// if all of the path names are too big, give up and chop off
				// the first part of the file name (the lastPath).

				if (drive.Length + 4 + dirs[ lastPath ].Length > maxLength)
				{
					// Example with "C:\dir\verylongfilename.txt" and maxLength 15: drive becomes
					// "C:\...\" (7), then lastLen = 15-7-3 = 5, which gives "C:\...\veryl...".
					// File names shorter than 6 characters are kept whole even if the result runs
					// over.
					drive += "...\\"; // alt+129 elipsis works in explorer but not here
					int lastLen = dirs[ lastPath ].Length;
					if (lastLen < 6) return drive + dirs[ lastPath ];
					if (drive.Length + 6 >= maxLength) lastLen = 3;
					else lastLen = maxLength - drive.Length - 3;
					return drive + dirs[ lastPath ].Substring(0, lastLen) + "...";
				}

				// straightforward case; simplify the file name:
				// only the first and last path names are showed on the dir.
				if (dirs.GetLength(0) == 2)
				{
					// With one folder and a file name, the whole folder is replaced by the
					// ellipsis.
					return drive + "...\\" + dirs[ 1 ];
				}
			}

			// pick the biggest file path and shorten it so it all will fit

			int len = 0, pos = 0;
			// Only folder names are searched, never the file name at lastPath. The longest one
			// becomes the first piece swapped for "...", and l estimates the resulting length.
			for (int b = 0; b < lastPath; b++) if (dirs[ b ].Length > len) { pos = b; len = dirs[ b ].Length; }
			int l = pathname.Length - len + 3;
			int k = pos + 1;

			// Widens the removed span one folder at a time, left first, then right. Example:
			// "C:\aaa\bbbbbbbb\cc\file.txt" (27) with maxLength 20 starts at pos 1, l = 22.
			// Dropping "aaa" makes l 20 and pos 0, which gives "C:\...\cc\file.txt".
			while (l > maxLength)
			{
				// shorten left first
				if (pos > 0) l -= (dirs[ --pos ].Length - 1);
				if (l <= maxLength) break;
				if (k < lastPath) l -= (dirs[ k++ ].Length - 1);
				// Once every folder has been removed the loop stops even if l still exceeds
				// maxLength, so the result can be longer than requested.
				if (pos == 0 && k == lastPath) break; // if all the way left & all the way right break out.
			}

			// pick up the left-of-center part

			for (int i = 0; i < pos; i++)
			{
				// Rebuilt pieces are always joined with a backslash, whatever separator the input
				// used.
				drive += dirs[ i ] + '\\';
			}

			// pick the elipsis

			drive += "...\\";

			// pick up the right-of-center part

			for (int i = k; i < lastPath; i++)
			{
				drive += dirs[ i ] + '\\';
			}

			// pick the file name.

			drive += dirs[ lastPath ];

			// At this point drive holds the root, the kept left folders, "...\", the kept right
			// folders and the file name.
			return drive;
		}
	}
}
