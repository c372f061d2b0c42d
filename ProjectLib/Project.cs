/*
 * Holds a project's milestones and notes in lists keyed by Id. Adding touches the project and
 * posts a Record Add; removing flags the object Deleted, touches the project and posts a Delete.
 * Clone copies the fields, clones each milestone and note into the copy, and shares the owner and
 * label references. A new project starts today, finishes a month later and is owned by its
 * creator.
 */
using System;
using System.Collections.Generic;

namespace ProjectLib
{
	/// <summary>
	/// A project: name, mission, code, priority, dates and owner, with its milestones, notes,
	/// clock events and attachments.
	/// </summary>
	[Serializable]
	public class Project : ClockedObject, ICloneable
	{
		private string _projectName = string.Empty;
		private string _projectMission = string.Empty;
		private string _projectCode = string.Empty;
		private int _projectPriority;
		private DateTime _projectStartDate;
		private DateTime _projectFinishDate;
		private User _owner;
		private SortedList<Guid, Milestone> _milestones = new SortedList<Guid, Milestone>();
		private SortedList<Guid, Note> _notes = new SortedList<Guid, Note>();

		public Project()
			: base()
		{
			_projectStartDate = DateTime.Today;
			_projectFinishDate = DateTime.Today.AddMonths(1);
			// CreatedBy is set by the base constructor, which runs first.
			_owner = CreatedBy;
		}

		public string ProjectName
		{
			get { return _projectName; }
			// Each setter touches only on a real change, so assigning an equal value leaves the
			// project unmodified.
			set { if (_projectName != value) { _projectName = value; touch(); } }
		}

		public string ProjectMission
		{
			get { return _projectMission; }
			set { if (_projectMission != value) { _projectMission = value; touch(); } }
		}

		public string ProjectCode
		{
			get { return _projectCode; }
			set { if (_projectCode != value) { _projectCode = value; touch(); } }
		}

		public int ProjectPriority
		{
			get { return _projectPriority; }
			set { if (_projectPriority != value) { _projectPriority = value; touch(); } }
		}

		public DateTime ProjectStartDate
		{
			get { return _projectStartDate; }
			set { if (_projectStartDate != value) { _projectStartDate = value; touch(); } }
		}

		public DateTime ProjectFinishDate
		{
			get { return _projectFinishDate; }
			set { if (_projectFinishDate != value) { _projectFinishDate = value; touch(); } }
		}

		public User Owner
		{
			get { return _owner; }
			set { if (_owner != value) { _owner = value; touch(); } }
		}

		public SortedList<Guid, Milestone> Milestones
		{
			get { return _milestones; }
		}

		/// <summary>
		/// Returns a new list, so sorting it leaves the keyed collection alone; with a null
		/// comparer it stays in Guid key order.
		/// </summary>
		public List<Milestone> GetMilestoneList(IComparer<Milestone> comparer)
		{
			List<Milestone> list = new List<Milestone>(_milestones.Values);
			if (null != comparer)
				list.Sort(comparer);
			return list;
		}

		public Milestone AddMilestone(Milestone milestone)
		{
			// Clears a Deleted flag left by an earlier removal, so a deleted milestone can be
			// added back.
			milestone.Deleted = false;
			// The indexer replaces an entry with the same Id instead of throwing as Add would.
			_milestones[milestone.Id] = milestone;
			touch();
			Post(PostType.Record, EditType.Add);
			return milestone;
		}

		public Milestone AddMilestone(string name, DateTime due)
		{
			Milestone milestone = new Milestone();
			milestone.Name = name;
			milestone.Due = due;
			return AddMilestone(milestone);
		}

		/// <summary>
		/// Removes the milestone and marks it and its tasks deleted.
		/// </summary>
		public void DeleteMilestone(Milestone milestone)
		{
			// For an unknown milestone Remove returns false, and nothing is then flagged, touched
			// or posted.
			if (_milestones.Remove(milestone.Id))
			{
				milestone.Deleted = true;
				// Subtasks at every depth are flagged as well, because GetEntireTaskList includes
				// them.
				foreach (Task task in milestone.GetEntireTaskList(null))
					task.Deleted = true;
				touch();
				Post(PostType.Record, EditType.Delete);
			}
		}

		public List<Note> GetNoteList(IComparer<Note> comparer)
		{
			List<Note> list = new List<Note>(_notes.Values);
			if (null != comparer)
				list.Sort(comparer);
			return list;
		}

		public Note AddNote(string title, string text)
		{
			Note note = new Note();
			note.Name = title;
			note.Description = text;
			note.ProjectId = Id;
			_notes[note.Id] = note;
			touch();
			Post(PostType.Record, EditType.Add);
			return note;
		}

		/// <summary>
		/// Adds an existing note (a merged one) under its own Id.
		/// </summary>
		public Note AddNote(Note note)
		{
			// Reassigns the note to this project, whatever project it named before.
			note.ProjectId = Id;
			note.Deleted = false;
			_notes[note.Id] = note;
			touch();
			Post(PostType.Record, EditType.Add);
			return note;
		}

		public void DeleteNote(Note note)
		{
			if (_notes.Remove(note.Id))
			{
				note.Deleted = true;
				touch();
				Post(PostType.Record, EditType.Delete);
			}
		}

		public override string ToString()
		{
			return _projectName;
		}

		#region ICloneable Members

		/// <summary>
		/// A new project with the same data, labels, cloned milestones (with their tasks) and
		/// cloned notes.
		/// </summary>
		public object Clone()
		{
			Project project = new Project();
			// Fields are set directly rather than through the setters, so the copy is not touched
			// once per field.
			project._projectName = _projectName;
			project._projectMission = _projectMission;
			project._projectCode = _projectCode;
			project._projectPriority = _projectPriority;
			project._projectStartDate = _projectStartDate;
			project._projectFinishDate = _projectFinishDate;
			project._owner = _owner;
			project.Index = Index;
			project.Cost = Cost;
			project.OverrideCalculatedCost = OverrideCalculatedCost;
			foreach (Label label in Labels)
				project.Labels.Add(label);
			foreach (Milestone milestone in _milestones.Values)
				project.AddMilestone(milestone.Clone() as Milestone);
			foreach (Note note in _notes.Values)
			{
				Note clone = note.Clone() as Note;
				// Notes skip AddNote and post nothing; each clone is pointed at the new project.
				clone.ProjectId = project.Id;
				project._notes[clone.Id] = clone;
			}
			return project;
		}

		#endregion
	}
}
