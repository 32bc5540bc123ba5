using System.Globalization;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Extensions
{
    public static class MarketNameExtensions
    {
        /// <summary>
        /// The name shown for a transaction's market: a knockout's market name followed by its knockout level, else the
        /// market's name (null without a market).
        /// </summary>
        public static string GetMarketName(this IKnockoutTransactionHolder holder)
        {
            var market = holder?.Market;
            if (market?.IsKnockout != true || holder.KnockoutLevel is not { } level)
                return market?.Name;
            return market.GetMarketName(level.ToString($"F{market.KnockoutLevelDecimalPlaces}", CultureInfo.CurrentCulture));
        }

        /// <summary>A knockout market's name followed by the knockout level.</summary>
        public static string GetMarketName(this IMarket market, object knockoutLevel) => $"{market.Name} {knockoutLevel}";
    }
}
