/*
 * Stores nothing: recorded times are dropped and every read returns the current time.
 */
using System;

namespace Schedule
{
    public class NullEventStorage : IEventStorage
    {
        public NullEventStorage()
        { 
            // Does nothing
        }

        public void RecordLastTime(DateTime Time)
        {
            // Does nothing
        }

        public DateTime ReadLastTime()
        {
            return DateTime.Now;
        }
    }
}
