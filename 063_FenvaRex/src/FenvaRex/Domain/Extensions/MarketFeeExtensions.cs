/*
 * Provides a fee lookup by market and direction, backed by a static CryptoTradeFees property that
 * can be set within the assembly.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Extensions
{
    public static class MarketFeeExtensions
    {
        public static decimal GetFeesForDirection(this IMarket market, Direction direction) => CryptoTradeFees;

        internal static decimal CryptoTradeFees { get; set; }
    }
}
