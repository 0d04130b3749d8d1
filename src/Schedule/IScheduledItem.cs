/*
 * Contract for items that add their events within an interval to a list and compute a next run
 * time.
 */
using System;

namespace Schedule {
	public interface IScheduledItem {
		void AddEventsInInterval(DateTime Begin, DateTime End, System.Collections.ArrayList List);
		DateTime NextRunTime(System.DateTime time, bool IncludeStartTime);
	}
}
