using System;
using System.Windows.Forms;

using ProjectLib;
using TSGlobalize;

namespace ProjectManagerUI
{
	/// <summary>
	/// Lists the clock events of a task or project with their duration and the total. In edit
	/// mode the selected event's times can be changed, an event deleted, or a finished one added
	/// from the two times.
	/// </summary>
	public partial class FormClockEvents : Form
	{
		private IClockable _clockable;
		private EditModeType _mode;

		public FormClockEvents()
		{
			InitializeComponent();
			Localizer.Instance.TranslateControls( this );
		}

		public IClockable Clockable
		{
			set { _clockable = value; }
		}

		public EditModeType Mode
		{
			set { _mode = value; }
		}

		private void FormClockEvents_Load( object sender, EventArgs e )
		{
			dateTimePickerIn.Value = DateTime.Now;
			dateTimePickerOut.Value = DateTime.Now;
			if ( _mode == EditModeType.ReadOnly )
			{
				dateTimePickerIn.Enabled = false;
				dateTimePickerOut.Enabled = false;
				buttonAdd.Enabled = false;
				buttonApply.Enabled = false;
				buttonDelete.Enabled = false;
			}
			refreshEvents();
		}

		private void refreshEvents()
		{
			listViewEvents.Items.Clear();
			foreach ( ClockEvent clockEvent in _clockable.GetClockEvents() )
			{
				ListViewItem item = listViewEvents.Items.Add( clockEvent.ClockInTime.ToString() );
				item.SubItems.Add( clockEvent.Completed ? clockEvent.ClockOutTime.ToString() : Localizer.Instance.Translate( "(clocked in)" ) );
				item.SubItems.Add( clockEvent.Duration.ToString( @"d\.hh\:mm\:ss" ) );
				item.Tag = clockEvent;
			}
			labelTotal.Text = Localizer.Instance.Translate( "Total: " ) + _clockable.GetClockDurationString();
		}

		private ClockEvent selectedEvent()
		{
			if ( listViewEvents.SelectedItems.Count > 0 )
				return listViewEvents.SelectedItems[0].Tag as ClockEvent;
			return null;
		}

		/// <summary>
		/// Clock events do not post themselves, so the owner posts the change.
		/// </summary>
		private void eventsChanged()
		{
			BaseObject owner = _clockable as BaseObject;
			if ( null != owner )
				owner.Post( PostType.Record, EditType.Modify );
			refreshEvents();
		}

		private bool validTimes()
		{
			if ( dateTimePickerOut.Value < dateTimePickerIn.Value )
			{
				MessageBox.Show( Localizer.Instance.Translate( "The clock out time cannot be before the clock in time." ) );
				return false;
			}
			return true;
		}

		private void listViewEvents_SelectedIndexChanged( object sender, EventArgs e )
		{
			ClockEvent clockEvent = selectedEvent();
			if ( null == clockEvent )
				return;
			dateTimePickerIn.Value = clockEvent.ClockInTime;
			dateTimePickerOut.Value = clockEvent.Completed ? clockEvent.ClockOutTime : DateTime.Now;
		}

		private void buttonAdd_Click( object sender, EventArgs e )
		{
			if ( !validTimes() )
				return;
			ClockEvent clockEvent = new ClockEvent();
			clockEvent.ClockOut();
			clockEvent.ClockInTime = dateTimePickerIn.Value;
			clockEvent.ClockOutTime = dateTimePickerOut.Value;
			_clockable.AddClockEvent( clockEvent );
			eventsChanged();
		}

		/// <summary>
		/// Changes the selected event's times; an open event keeps running and takes only the
		/// clock in time.
		/// </summary>
		private void buttonApply_Click( object sender, EventArgs e )
		{
			ClockEvent clockEvent = selectedEvent();
			if ( null == clockEvent || !validTimes() )
				return;
			clockEvent.ClockInTime = dateTimePickerIn.Value;
			if ( clockEvent.Completed )
				clockEvent.ClockOutTime = dateTimePickerOut.Value;
			eventsChanged();
		}

		private void buttonDelete_Click( object sender, EventArgs e )
		{
			ClockEvent clockEvent = selectedEvent();
			if ( null == clockEvent )
				return;
			if ( MessageBox.Show( Localizer.Instance.Translate( "Delete the selected clock event?" ), Localizer.Instance.Translate( "Confirmation" ), MessageBoxButtons.OKCancel ) == DialogResult.OK )
			{
				_clockable.DeleteClockEvent( clockEvent );
				eventsChanged();
			}
		}
	}
}
