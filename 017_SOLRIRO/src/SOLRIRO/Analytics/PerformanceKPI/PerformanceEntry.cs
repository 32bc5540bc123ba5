/*
 * Mutable record of one timed event. It does not override equality, so dictionaries keyed on it
 * treat each instance as distinct.
 */
using System;

namespace SOLRIRO.Analytics.PerformanceKPI
{
    public class PerformanceEntry
    {
        private string _eventName;
        private DateTime? _startTime;
        private DateTime? _endTime;

        public string EventName { get => _eventName; set => _eventName = value; }
        public DateTime? StartTime { get => _startTime; set => _startTime = value; }
        public DateTime? EndTime { get => _endTime; set => _endTime = value; }
    }
}
