/*
 * One weekday's optional UTC start and end times.
 */
using System;

namespace FenvaRex.Domain.Models.Interfaces
{
    public interface ITradingDayTimes
    {
        DayOfWeek DayOfWeek { get; }

        DateTime? StartTimeUtc { get; }

        DateTime? EndTimeUtc { get; }
    }
}
