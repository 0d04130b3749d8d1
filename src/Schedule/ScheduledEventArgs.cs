/*
 * Event arguments holding one DateTime, set by the constructor and publicly writable.
 */
using System;

namespace Schedule
{
    public class ScheduledEventArgs : EventArgs
    {
        public DateTime EventTime;

        public ScheduledEventArgs(DateTime eventTime)
        {
            EventTime = eventTime;
        }
    }
}
