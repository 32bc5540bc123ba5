/*
 * Chooses a direction from a knockout market name. A name containing "bear" in any case gives Buy;
 * for example, "Gold Bear" gives Buy, while null or any other name gives Sell.
 */
using System;
using FenvaRex.Domain.Enums;

namespace FenvaRex.Mobile.Core.Extensions
{
    public static class KnockoutMarketNameExtensions
    {
        public static Direction KnockoutDirectionToClose(this string marketName) =>
            marketName != null && marketName.Contains("bear", StringComparison.OrdinalIgnoreCase) ? Direction.Buy : Direction.Sell;
    }
}
