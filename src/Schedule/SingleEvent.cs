/*
 * Schedules a single event at a fixed time. AddEventsInInterval adds that time when it falls
 * within [Begin, End). NextRunTime returns it while it is still ahead, and otherwise returns
 * DateTime.MaxValue.
 */
using System;
using System.Collections.Generic;

namespace Schedule
{
    public class SingleEvent : IScheduledItem
    {
        DateTime _EventTime;

        public SingleEvent(DateTime eventTime)
        {
            _EventTime = eventTime;
        }

        public void AddEventsInInterval(DateTime Begin, DateTime End, System.Collections.ArrayList List)
        {
            if (Begin <= _EventTime && End > _EventTime)
            {
                List.Add(_EventTime);
            }
        }

        /// <summary>
        /// Example: for an event at 10:00 queried at 10:00, the result is 10:00 only when
        /// IncludeStartTime is true. Otherwise it is MaxValue.
        /// </summary>
        public DateTime NextRunTime(DateTime time, bool IncludeStartTime)
        {
            if (IncludeStartTime)
            {
                if (_EventTime >= time)
                    return _EventTime;
                return DateTime.MaxValue;
            }
            else
            {
                if (_EventTime > time)
                    return _EventTime;
                return DateTime.MaxValue;
            }
        }       
    }
}
