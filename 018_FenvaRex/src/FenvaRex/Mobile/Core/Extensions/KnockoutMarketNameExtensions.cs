using System;
using FenvaRex.Domain.Enums;

namespace FenvaRex.Mobile.Core.Extensions
{
    public static class KnockoutMarketNameExtensions
    {
        /// <summary>
        /// Direction that closes a position on a knockout market, read from the market's name: a bear knockout
        /// (its name says "Bear") is closed by buying, a bull knockout by selling.
        /// </summary>
        public static Direction KnockoutDirectionToClose(this string marketName) =>
            marketName != null && marketName.Contains("bear", StringComparison.OrdinalIgnoreCase) ? Direction.Buy : Direction.Sell;
    }
}
