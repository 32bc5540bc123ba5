using System;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    public class TradingDayTimes : ITradingDayTimes
    {
        public TradingDayTimes(DateTime? startTimeUtc, DateTime? endTimeUtc)
        {
            StartTimeUtc = startTimeUtc;
            EndTimeUtc = endTimeUtc;
        }

        public DateTime? StartTimeUtc { get; }

        public DateTime? EndTimeUtc { get; }
    }
}
