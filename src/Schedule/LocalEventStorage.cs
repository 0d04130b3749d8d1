/*
 * Keeps the last recorded event time in memory only, with DateTime.MaxValue marking that no time
 * is set yet.
 */
using System;

namespace Schedule
{
    public class LocalEventStorage : IEventStorage
    {
        private DateTime _LastTime;

        public LocalEventStorage()
        {
            _LastTime = DateTime.MaxValue;
        }

        public void RecordLastTime(DateTime Time)
        {
            _LastTime = Time;
        }

        public DateTime ReadLastTime()
        {
            // When nothing has been recorded, the first read fixes the current time as the last
            // time.
            if (_LastTime == DateTime.MaxValue)
            {
                _LastTime = DateTime.Now;
            }
            return _LastTime;
        }
    }
}
