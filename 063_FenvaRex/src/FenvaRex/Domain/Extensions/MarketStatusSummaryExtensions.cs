using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Extensions
{
    public static class MarketStatusSummaryExtensions
    {
        /// <summary>
        /// Positions can be amended (closed or changed) while the market takes trades: the market states of the API
        /// that allow a trade (tradable, close only, long only, short only).
        /// </summary>
        public static bool IsAvailableForPositionsAmending(this MarketStatusSummary marketStatusSummary) =>
            marketStatusSummary is MarketStatusSummary.Tradable or MarketStatusSummary.CloseOnly
                or MarketStatusSummary.LongOnly or MarketStatusSummary.ShortOnly;

        /// <summary>The market takes new trades: its status is the tradable one (either spelling of it).</summary>
        public static bool IsTradeableMarket(this MarketStatusSummary marketStatusSummary) =>
            marketStatusSummary is MarketStatusSummary.Tradable or MarketStatusSummary.Tradeable;
    }
}
