/*
 * Defines an item that tracks time through clock events: it clocks in and out, reports its state,
 * edits its event list, and gives a total duration.
 */
using System;
using System.Collections.Generic;

namespace ProjectLib
{
/// <summary>
/// Summary description for IClockable.
/// </summary>
public interface IClockable
{
	List<ClockEvent> GetClockEvents();

	string GetClockDurationString();

	TimeSpan GetClockDuration();

	void ClockIn();

	void ClockOut();

	bool IsClockedIn();

	void SetClockedIn(bool state);

	void AddClockEvent(ClockEvent clockEvent);

	void DeleteClockEvent(ClockEvent clockEvent);
}
}
