/*
 * Builds display names for markets, adding the knockout level to knockout markets, and flips trade
 * direction for bear knockout markets. Non-knockout markets, and calls with no usable level, fall
 * back to the plain name, and a null market gives a null name.
 */
using System.Globalization;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Extensions
{
    public static class MarketNameExtensions
    {
        /// <summary>
        /// The level is printed with KnockoutLevelDecimalPlaces in the current culture; for
        /// example, "Index" with level 1234.5 and 2 places gives "Index 1234.50".
        /// </summary>
        public static string GetMarketName(this IMarket market, decimal? knockoutLevel) =>
            market == null ? null
            : market.IsKnockout && knockoutLevel is { } level
                ? $"{market.Name} {level.ToString("F" + market.KnockoutLevelDecimalPlaces, CultureInfo.CurrentCulture)}"
                : market.Name;

        /// <summary>
        /// An already formatted level is used verbatim, and a null or empty FormattedValue leaves
        /// the plain name.
        /// </summary>
        public static string GetMarketName(this IMarket market, IFormattedDecimal knockoutLevel) =>
            market == null ? null
            : market.IsKnockout && !string.IsNullOrEmpty(knockoutLevel?.FormattedValue) ? $"{market.Name} {knockoutLevel.FormattedValue}"
            : market.Name;

        public static string GetMarketName(this IKnockoutTransactionHolder transactionHolder) =>
            transactionHolder.Market.GetMarketName(transactionHolder.KnockoutLevel);

        /// <summary>
        /// Only bear knockout markets swap Buy and Sell; any other direction value passes through
        /// unchanged.
        /// </summary>
        public static Direction ToKnockoutDirection(this Direction direction, IMarket market) =>
            !market.IsDownKnockoutMarket() ? direction
            : direction == Direction.Buy ? Direction.Sell : direction == Direction.Sell ? Direction.Buy : direction;
    }
}
