/*
 * Combines several scheduled items into one: interval queries go to every child and the collected
 * list is sorted, and the next run time is the earliest any child reports.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Schedule
{
    #region Event Queue Class Declaration
    public class EventQueue : IScheduledItem
    {
        private ArrayList _List;
        public EventQueue()
        {
            _List = new ArrayList();
        }
        public void Add(IScheduledItem time)
        {
            _List.Add(time);
        }
        public void Clear()
        {
            _List.Clear();
        }
        public void AddEventsInInterval(DateTime Begin, DateTime End, ArrayList List)
        {
            foreach (IScheduledItem t in _List)
            {
                t.AddEventsInInterval(Begin, End, List);
            }
            // Sorts the whole list passed in, including entries it already held.
            List.Sort();
        }
        /// <summary>
        /// Returns DateTime.MaxValue when the queue is empty.
        /// </summary>
        public DateTime NextRunTime(DateTime time, bool AllowExact)
        {
            DateTime next = DateTime.MaxValue;
            foreach (IScheduledItem t in _List)
            {
                DateTime temp = t.NextRunTime(time, AllowExact);
                next = (temp < next ? temp : next);
            }
            return next;
        }

    }
    #endregion
}
