using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Extensions
{
    public static class MarketFeeExtensions
    {
        /// <summary>The fee an order on the market pays, an amount in the account currency added once to the order's value.
        /// Markets carry no fee of their own: it is the server's interesting item named as the fees row ("CryptoTradeFees"),
        /// the same for both directions; none when the server states none.</summary>
        public static decimal GetFeesForDirection(this IMarket market, Direction direction) => CryptoTradeFees;

        /// <summary>The server's crypto trade fee, set when the interesting items are loaded.</summary>
        internal static decimal CryptoTradeFees { get; set; }
    }
}
