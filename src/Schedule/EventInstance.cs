/*
 * Pairs a run time with its scheduled item and a payload. CompareTo orders by time against either
 * another instance or a DateTime, and returns 0 for any other object, including null.
 */
using System;

namespace Schedule {
	public class EventInstance : System.IComparable {
		public System.DateTime Time;
		public IScheduledItem ScheduleItem;
		public object Data;

		public EventInstance(System.DateTime time, IScheduledItem scheduleItem, object data) {
			Time = time;
			ScheduleItem = scheduleItem;
			Data = data;
		}

		public int CompareTo(object obj) {
			if (obj is EventInstance)
				return this.Time.CompareTo(((EventInstance)obj).Time);
			else if (obj is DateTime)
				return Time.CompareTo((System.DateTime)obj);
			else
				return 0;
		}
	}
}
