/*
 * Picks the trading-day entry that comes soonest on or after a given weekday, counting forward and
 * wrapping past Saturday.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Markets.Contracts.Extensions;

public static class TradingDayTimesExtensions
{
    public static ITradingDayTimes GetNearestTradingDayTime(this IList<ITradingDayTimes> src, DayOfWeek dayOfWeek)
    {
        // A null or empty list yields null instead of throwing.
        if (src == null || src.Count == 0)
        {
            return null;
        }

        // Scores each entry by days ahead of the target. For Friday, Monday scores 3 and Saturday
        // 1, so Saturday wins; ties keep list order.
        return src.OrderBy(day => ((int)day.DayOfWeek - (int)dayOfWeek + 7) % 7).First();
    }
}
