/*
 * Immutable trading window for one weekday; start and end are nullable UTC values and are stored
 * without checking their order.
 */
using System;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    public class TradingDayTimes : ITradingDayTimes
    {
        public TradingDayTimes(DayOfWeek dayOfWeek, DateTime? startTimeUtc, DateTime? endTimeUtc)
        {
            DayOfWeek = dayOfWeek;
            StartTimeUtc = startTimeUtc;
            EndTimeUtc = endTimeUtc;
        }

        public DayOfWeek DayOfWeek { get; }

        public DateTime? StartTimeUtc { get; }

        public DateTime? EndTimeUtc { get; }
    }
}
