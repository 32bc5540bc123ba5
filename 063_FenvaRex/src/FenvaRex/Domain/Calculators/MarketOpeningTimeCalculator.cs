using System;
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Common.Providers;

namespace FenvaRex.Domain.Calculators
{
    /// <summary>
    ///     The time from now (UTC) to the next start of a trading day: each day opens on its weekday at its start time of day,
    ///     a start already passed this week opens again the next week. Zero when no day has a start time.
    /// </summary>
    public class MarketOpeningTimeCalculator : IMarketOpeningTimeCalculator
    {
        public TimeSpan Calculate(IList<ITradingDayTimes> tradingDayTimes)
        {
            var now = DateTimeProvider.UtcNow;
            var openings = (tradingDayTimes ?? new List<ITradingDayTimes>())
                .Where(day => day.StartTimeUtc.HasValue)
                .Select(day =>
                {
                    var opening = now.Date.AddDays(((int)day.DayOfWeek - (int)now.DayOfWeek + 7) % 7) + day.StartTimeUtc.Value.TimeOfDay;
                    return opening <= now ? opening.AddDays(7) : opening;
                })
                .ToList();

            return openings.Count == 0 ? TimeSpan.Zero : openings.Min() - now;
        }
    }
}
