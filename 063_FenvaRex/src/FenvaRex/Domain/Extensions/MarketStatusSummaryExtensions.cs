/*
 * Groups market status summaries into those that allow amending positions and those that count as
 * tradeable.
 */
using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Extensions
{
    public static class MarketStatusSummaryExtensions
    {
        /// <summary>
        /// Restricted states such as CloseOnly, LongOnly and ShortOnly still allow amending, while
        /// Indicative, Closed and Suspended do not.
        /// </summary>
        public static bool IsAvailableForPositionsAmending(this MarketStatusSummary marketStatusSummary) =>
            marketStatusSummary is MarketStatusSummary.Tradable or MarketStatusSummary.CloseOnly
                or MarketStatusSummary.LongOnly or MarketStatusSummary.ShortOnly;

        /// <summary>
        /// Both enum members, Tradable and Tradeable, are accepted.
        /// </summary>
        public static bool IsTradeableMarket(this MarketStatusSummary marketStatusSummary) =>
            marketStatusSummary is MarketStatusSummary.Tradable or MarketStatusSummary.Tradeable;
    }
}
