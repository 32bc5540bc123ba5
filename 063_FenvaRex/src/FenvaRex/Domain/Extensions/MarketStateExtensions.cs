/*
 * Maps every detailed market state to a coarser status summary.
 */
using FenvaRex.Domain.Enums;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;

namespace FenvaRex.Domain.Extensions
{
    public static class MarketStateExtensions
    {
        /// <summary>
        /// Tradable and TradableAndFast both count as Tradable, and any state not listed gives
        /// Unknown instead of throwing.
        /// </summary>
        public static MarketStatusSummary GetMarketStatusSummary(this MarketState marketState) => marketState switch
        {
            MarketState.Tradable or MarketState.TradableAndFast => MarketStatusSummary.Tradable,
            MarketState.Indicative => MarketStatusSummary.Indicative,
            MarketState.PhoneOnly => MarketStatusSummary.PhoneOnly,
            MarketState.Close => MarketStatusSummary.Closed,
            MarketState.Suspended => MarketStatusSummary.Suspended,
            MarketState.CloseOnly => MarketStatusSummary.CloseOnly,
            MarketState.LongOnly => MarketStatusSummary.LongOnly,
            MarketState.ShortOnly => MarketStatusSummary.ShortOnly,
            _ => MarketStatusSummary.Unknown
        };
    }
}
