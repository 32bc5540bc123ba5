using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;

namespace FenvaRex.Domain.Extensions
{
    public static class MarketExtensions
    {
        public static bool IsOptionMarket(this IMarket market) => market.MarketType == MarketType.Option;

        /// <summary>Bull/bear side of a knockout market from its knockout details (None when it has none).</summary>
        public static KnockoutMarketType GetKnockoutMarketType(this IMarket market) =>
            market.Knockout?.BullBear?.ToLower() switch
            {
                "bull" => KnockoutMarketType.Bull,
                "bear" => KnockoutMarketType.Bear,
                _ => KnockoutMarketType.None
            };
    }
}
