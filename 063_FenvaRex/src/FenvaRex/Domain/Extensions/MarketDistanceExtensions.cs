/*
 * Helpers for a market's minimum order distance and for spotting Japanese yen large-order FX
 * markets.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;
using MarketUnderlyingType = FenvaRex.Domain.Enums.MarketUnderlyingType;

namespace FenvaRex.Domain.Extensions
{
    public static class MarketDistanceExtensions
    {
        public static decimal CalculateMinDistanceValue(this IMarket market, decimal price, bool guaranteed = false)
        {
            // A null distance counts as 0, and the guaranteed flag picks the guaranteed-order
            // settings over the normal ones.
            var distance = (guaranteed ? market.GuaranteedOrderMinDistance : market.MinDistance) ?? 0m;
            var units = guaranteed ? market.GuaranteedMinDistanceUnits : market.MinDistanceUnits;
            // A percentage distance is taken from the price; for example, price 200 and 1.5% give
            // 3. Any other unit returns the distance as is.
            return units == DistanceUnits.Percentage ? price * distance / 100m : distance;
        }

        /// <summary>
        /// Both the underlying type and a yen market currency must match.
        /// </summary>
        public static bool IsJapanFXMarket(this IMarket market) =>
            market.MarketUnderlyingType == MarketUnderlyingType.JPY_LargeOrder_FX && market.MarketCurrencyId == (int)CurrencyCode.JYE;
    }
}
