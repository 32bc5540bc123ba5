using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;
using MarketUnderlyingType = FenvaRex.Domain.Enums.MarketUnderlyingType;

namespace FenvaRex.Domain.Extensions
{
    /// <summary>The market's dealing price per direction and the minimum distance of a stop or limit from a price.</summary>
    public static class MarketDistanceExtensions
    {
        /// <summary>The market's minimum distance (the guaranteed one for a guaranteed stop) as a price difference from
        /// the price: a percentage of it, else the distance itself; 0 when the market has none.</summary>
        public static decimal CalculateMinDistanceValue(this IMarket market, decimal price, bool guaranteed = false)
        {
            var distance = (guaranteed ? market.GuaranteedOrderMinDistance : market.MinDistance) ?? 0m;
            var units = guaranteed ? market.GuaranteedMinDistanceUnits : market.MinDistanceUnits;
            return units == DistanceUnits.Percentage ? price * distance / 100m : distance;
        }

        /// <summary>A JPY FX market (large-order JPY underlying, priced in JPY), as the price observer tells it.</summary>
        public static bool IsJapanFXMarket(this IMarket market) =>
            market.MarketUnderlyingType == MarketUnderlyingType.JPY_LargeOrder_FX && market.MarketCurrencyId == (int)CurrencyCode.JYE;
    }
}
