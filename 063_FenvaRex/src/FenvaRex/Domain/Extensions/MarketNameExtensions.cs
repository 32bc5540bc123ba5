using System.Globalization;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Extensions
{
    public static class MarketNameExtensions
    {
        /// <summary>The market's name; a knockout's with its knockout level (in the market's knockout decimal places) after it.</summary>
        public static string GetMarketName(this IMarket market, decimal? knockoutLevel) =>
            market == null ? null
            : market.IsKnockout && knockoutLevel is { } level
                ? $"{market.Name} {level.ToString("F" + market.KnockoutLevelDecimalPlaces, CultureInfo.CurrentCulture)}"
                : market.Name;

        /// <summary>The market's name; a knockout's with its formatted knockout level after it.</summary>
        public static string GetMarketName(this IMarket market, IFormattedDecimal knockoutLevel) =>
            market == null ? null
            : market.IsKnockout && !string.IsNullOrEmpty(knockoutLevel?.FormattedValue) ? $"{market.Name} {knockoutLevel.FormattedValue}"
            : market.Name;

        /// <summary>The name of the transaction's market at the transaction's knockout level.</summary>
        public static string GetMarketName(this IKnockoutTransactionHolder transactionHolder) =>
            transactionHolder.Market.GetMarketName(transactionHolder.KnockoutLevel);

        /// <summary>The direction to deal on a market: a bear knockout's runs against the underlying's, as TransactionService gives it.</summary>
        public static Direction ToKnockoutDirection(this Direction direction, IMarket market) =>
            !market.IsDownKnockoutMarket() ? direction
            : direction == Direction.Buy ? Direction.Sell : direction == Direction.Sell ? Direction.Buy : direction;
    }
}
