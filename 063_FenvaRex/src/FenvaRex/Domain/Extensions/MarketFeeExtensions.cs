using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Extensions
{
    public static class MarketFeeExtensions
    {
        /// <summary>The fee an order on the market pays in a direction. A market states no fee of its own (its price
        /// already holds the spread), so an order adds none.</summary>
        public static decimal GetFeesForDirection(this IMarket market, Direction direction) => 0M;
    }
}
