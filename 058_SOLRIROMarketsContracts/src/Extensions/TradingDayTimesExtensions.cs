using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Markets.Contracts.Extensions;

public static class TradingDayTimesExtensions
{
    /// <summary>The times of <paramref name="dayOfWeek"/>, else of the first trading day after it (the week wraps); null when there are none.</summary>
    public static ITradingDayTimes GetNearestTradingDayTime(this IList<ITradingDayTimes> src, DayOfWeek dayOfWeek)
    {
        if (src == null || src.Count == 0)
        {
            return null;
        }

        return src.OrderBy(day => ((int)day.DayOfWeek - (int)dayOfWeek + 7) % 7).First();
    }
}
