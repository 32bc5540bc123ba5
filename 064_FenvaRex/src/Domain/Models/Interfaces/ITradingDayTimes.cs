using System;

namespace FenvaRex.Domain.Models.Interfaces
{
    public interface ITradingDayTimes
    {
        DateTime? StartTimeUtc { get; }

        DateTime? EndTimeUtc { get; }
    }
}
