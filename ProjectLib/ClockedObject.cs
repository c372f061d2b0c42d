/*
 * Holds the clock events and attachments shared by projects and tasks. ClockIn, ClockOut and the
 * attachment changes touch the object and post a Record Modify, while adding or deleting a clock
 * event only touches it.
 */
using System;
using System.Collections.Generic;

namespace ProjectLib
{
	/// <summary>
	/// The clock events and attachments that a project and a task both keep.
	/// </summary>
	[Serializable]
	public abstract class ClockedObject : ProjectObject, IClockable, IAttachable
	{
		private bool _clockedIn;
		private List<ClockEvent> _clockEvents = new List<ClockEvent>();
		private List<IAttachment> _attachments = new List<IAttachment>();

		#region IClockable Members

		public List<ClockEvent> GetClockEvents()
		{
			// Returns the live list, so changes made through it bypass touch; GetAttachments, by
			// contrast, returns a copy.
			return _clockEvents;
		}

		public string GetClockDurationString()
		{
			return ProjectHelper.GetTimeSpanString(GetClockDuration());
		}

		public TimeSpan GetClockDuration()
		{
			// Sums each event's Duration; with no events the total is TimeSpan.Zero.
			TimeSpan ts = TimeSpan.Zero;
			foreach (ClockEvent ce in _clockEvents)
				ts += ce.Duration;
			return ts;
		}

		public void ClockIn()
		{
			new ProjectHelper().ClockIn(this);
			touch();
			Post(PostType.Record, EditType.Modify);
		}

		public void ClockOut()
		{
			new ProjectHelper().ClockOut(this);
			touch();
			Post(PostType.Record, EditType.Modify);
		}

		public bool IsClockedIn()
		{
			return _clockedIn;
		}

		public void SetClockedIn(bool state)
		{
			// Only stores the flag; it neither records a clock event nor posts.
			_clockedIn = state;
		}

		public void AddClockEvent(ClockEvent clockEvent)
		{
			_clockEvents.Add(clockEvent);
			touch();
		}

		public void DeleteClockEvent(ClockEvent clockEvent)
		{
			_clockEvents.Remove(clockEvent);
			touch();
		}

		#endregion

		#region IAttachable Members

		public IAttachment GetAttachment(Guid id)
		{
			// Returns null when no attachment has that id.
			return _attachments.Find(delegate(IAttachment a) { return a.Id == id; });
		}

		public void AddAttachment(IAttachment attachment)
		{
			_attachments.Add(attachment);
			touch();
			Post(PostType.Record, EditType.Modify);
		}

		public void RemoveAttachment(IAttachment attachment)
		{
			// Touches and posts even when the attachment was not in the list.
			_attachments.Remove(attachment);
			touch();
			Post(PostType.Record, EditType.Modify);
		}

		public List<IAttachment> GetAttachments()
		{
			return new List<IAttachment>(_attachments);
		}

		#endregion
	}
}
