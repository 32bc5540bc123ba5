using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;
using MarketSettingsType = FenvaRex.Domain.Enums.MarketSettingsType;
using MarketUnderlyingType = FenvaRex.Domain.Enums.MarketUnderlyingType;

namespace FenvaRex.Domain.Extensions
{
    public static class MarketExtensions
    {
        /// <summary>Decimal places of the market's prices (0 when unset), as the view models' MarketPrecision.</summary>
        public static int GetPricePrecision(this IMarket market) => market.PriceDecimalPlaces ?? 0;

        public static bool IsOptionMarket(this IMarket market) => market.MarketType == MarketType.Option;

        /// <summary>Bull/bear side of a knockout market from its knockout details (None when it has none).</summary>
        public static KnockoutMarketType GetKnockoutMarketType(this IMarket market) =>
            market.Knockout?.BullBear?.ToLower() switch
            {
                "bull" => KnockoutMarketType.Bull,
                "bear" => KnockoutMarketType.Bear,
                _ => KnockoutMarketType.None
            };

        /// <summary>A bear knockout: its prices run against the underlying's, as KnockoutPriceCalculator deals them.</summary>
        public static bool IsDownKnockoutMarket(this IMarket market) => market.GetKnockoutMarketType() == KnockoutMarketType.Bear;

        /// <summary>The knockout's price for an underlying price: its distance beyond the knockout level (price - level for a bull,
        /// level - price for a bear), as TransactionService shows knockout prices; null without a level.</summary>
        public static decimal? GetKnockoutPrice(this IMarket market, decimal price, decimal? knockoutLevel) =>
            knockoutLevel is not { } level ? null
            : market.IsDownKnockoutMarket() ? level - price : price - level;

        /// <summary>The market's price in a direction: the offer for a buy, the bid for a sell (0 before the first price); with a
        /// knockout level (and <paramref name="applyKnockoutLevel"/>), the knockout's price over that level.</summary>
        public static decimal GetPriceForDirection(this IMarket market, Direction direction, decimal? knockoutLevel = null, bool applyKnockoutLevel = true)
        {
            market.TryGetInitialPrice(direction, out var price);
            return applyKnockoutLevel && market.GetKnockoutPrice(price, knockoutLevel) is { } knockoutPrice ? knockoutPrice : price;
        }

        /// <summary>A market of the crypto account type (MarketSettingsType maps to AccountType.Crypto).</summary>
        public static bool IsCryptoMarket(this IMarket market) => market.MarketSettingsType == MarketSettingsType.Crypto;

        /// <summary>A market on an FX underlying (distances in pips rather than points).</summary>
        public static bool IsForexMarket(this IMarket market) =>
            market.MarketUnderlyingType is MarketUnderlyingType.FX or MarketUnderlyingType.JPY_LargeOrder_FX;

        /// <summary>The spread is shown except to cash equity users and on crypto markets, as the watchlist shows it.</summary>
        public static bool ShowSpread(this IMarket market, IUserRepository userRepository) =>
            !userRepository.IsCashEquityUserLoggedIn() && !market.IsCryptoMarket();

        /// <summary>The market's minimum size (WebMinSize, 0 when unset) cut to the market's quantity decimal places.</summary>
        public static decimal GetTruncatedMinSizeValue(this IMarket market) =>
            market.WebMinSize.GetValueOrDefault().TruncateWithSpecifiedDecimalPlaces(market.QuantityDecimalPlaces);

        /// <summary>A share of the London stock exchange (its exchange named "LSE").</summary>
        public static bool IsLondonStockMarket(this IMarket market) =>
            string.Equals(market.ExchangeName, LondonStockExchangeName, System.StringComparison.OrdinalIgnoreCase);

        /// <summary>A knockout on a JPY FX market (large-order JPY underlying, priced in JPY), as the price observer tells Japan FX markets.</summary>
        public static bool IsJapanKnockoutFXMarket(this IMarket market) =>
            market.IsKnockout && market.MarketUnderlyingType == MarketUnderlyingType.JPY_LargeOrder_FX &&
            market.MarketCurrencyId == (int)CurrencyCode.JYE;

        /// <summary>Quantities of a market traded in fractions (quantity decimal places) are shown without trailing zeroes.</summary>
        public static bool CanTruncateTrailingZeroes(this IMarket market) => market.QuantityDecimalPlaces > 0;

        /// <summary>The direction the direction selector starts on: a knockout market's own (bull buys, bear sells), else the one asked for.</summary>
        public static Direction GetDirectionForSegmentedControl(this IMarket market, Direction direction) =>
            market.GetKnockoutMarketType() switch
            {
                KnockoutMarketType.Bull => Direction.Buy,
                KnockoutMarketType.Bear => Direction.Sell,
                _ => direction
            };

        private const string LondonStockExchangeName = "LSE";
    }
}
