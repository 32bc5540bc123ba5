/*
 * Finds how long remains until the next weekly market opening after the current UTC time. Each
 * trading day with a start time is projected into the coming seven days, and the nearest
 * projection wins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Common.Providers;

namespace FenvaRex.Domain.Calculators
{
    public class MarketOpeningTimeCalculator : IMarketOpeningTimeCalculator
    {
        /// <summary>
        /// A null list is treated as empty, and days whose StartTimeUtc is null are skipped, so
        /// either case ends in TimeSpan.Zero.
        /// </summary>
        public TimeSpan Calculate(IList<ITradingDayTimes> tradingDayTimes)
        {
            // The clock is read once so that every day is projected from the same instant.
            var now = DateTimeProvider.UtcNow;
            var openings = (tradingDayTimes ?? new List<ITradingDayTimes>())
                .Where(day => day.StartTimeUtc.HasValue)
                .Select(day =>
                {
                    // Only the time of day of StartTimeUtc is kept. Example: now is Wednesday
                    // 10:00 and the day is Monday 08:00, so (1 - 3 + 7) % 7 = 5 and the opening is
                    // next Monday 08:00.
                    var opening = now.Date.AddDays(((int)day.DayOfWeek - (int)now.DayOfWeek + 7) % 7) + day.StartTimeUtc.Value.TimeOfDay;
                    // An opening earlier today, or at this exact moment, is pushed a week on. For
                    // example, Wednesday 09:00 seen at 10:00 becomes next Wednesday 09:00.
                    return opening <= now ? opening.AddDays(7) : opening;
                })
                .ToList();

            // The earliest projected opening minus now is always positive when any day qualifies;
            // with none, the result is zero.
            return openings.Count == 0 ? TimeSpan.Zero : openings.Min() - now;
        }
    }
}
