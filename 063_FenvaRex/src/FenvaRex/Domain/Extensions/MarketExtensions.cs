/*
 * Read-only queries on a market: price precision, market kind, knockout bull/bear handling,
 * direction-dependent prices, spread visibility, minimum size and exchange checks. Knockout type
 * parsing feeds IsDownKnockoutMarket, which decides how GetKnockoutPrice measures the gap between
 * price and knockout level, and GetPriceForDirection builds on that. Several predicates compare a
 * yen currency id and underlying type together.
 */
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
        /// <summary>
        /// A null PriceDecimalPlaces counts as 0 decimals.
        /// </summary>
        public static int GetPricePrecision(this IMarket market) => market.PriceDecimalPlaces ?? 0;

        public static bool IsOptionMarket(this IMarket market) => market.MarketType == MarketType.Option;

        /// <summary>
        /// The comparison is case-insensitive through ToLower. A null knockout, a null BullBear or
        /// any other text gives None.
        /// </summary>
        public static KnockoutMarketType GetKnockoutMarketType(this IMarket market) =>
            market.Knockout?.BullBear?.ToLower() switch
            {
                "bull" => KnockoutMarketType.Bull,
                "bear" => KnockoutMarketType.Bear,
                _ => KnockoutMarketType.None
            };

        public static bool IsDownKnockoutMarket(this IMarket market) => market.GetKnockoutMarketType() == KnockoutMarketType.Bear;

        /// <summary>
        /// Returns null without a level. Bear markets measure level minus price and all others
        /// price minus level; for example, a bull market at 105 with level 100 gives 5, and a bear
        /// market at 105 with level 110 also gives 5.
        /// </summary>
        public static decimal? GetKnockoutPrice(this IMarket market, decimal price, decimal? knockoutLevel) =>
            knockoutLevel is not { } level ? null
            : market.IsDownKnockoutMarket() ? level - price : price - level;

        /// <summary>
        /// Returns the initial price for the direction, or the distance to the knockout level when
        /// a level is given and applyKnockoutLevel is true.
        /// </summary>
        public static decimal GetPriceForDirection(this IMarket market, Direction direction, decimal? knockoutLevel = null, bool applyKnockoutLevel = true)
        {
            // The boolean result of TryGetInitialPrice is not checked; whatever the out value
            // holds is used.
            market.TryGetInitialPrice(direction, out var price);
            return applyKnockoutLevel && market.GetKnockoutPrice(price, knockoutLevel) is { } knockoutPrice ? knockoutPrice : price;
        }

        public static bool IsCryptoMarket(this IMarket market) => market.MarketSettingsType == MarketSettingsType.Crypto;

        public static bool IsForexMarket(this IMarket market) =>
            market.MarketUnderlyingType is MarketUnderlyingType.FX or MarketUnderlyingType.JPY_LargeOrder_FX;

        /// <summary>
        /// The spread is hidden for a logged-in cash-equity user and for crypto markets.
        /// </summary>
        public static bool ShowSpread(this IMarket market, IUserRepository userRepository) =>
            !userRepository.IsCashEquityUserLoggedIn() && !market.IsCryptoMarket();

        /// <summary>
        /// A null WebMinSize becomes 0, then it is cut to the market's quantity decimals, toward
        /// zero.
        /// </summary>
        public static decimal GetTruncatedMinSizeValue(this IMarket market) =>
            market.WebMinSize.GetValueOrDefault().TruncateWithSpecifiedDecimalPlaces(market.QuantityDecimalPlaces);

        /// <summary>
        /// The exchange name is compared ordinally and case-insensitively with
        /// LondonStockExchangeName.
        /// </summary>
        public static bool IsLondonStockMarket(this IMarket market) =>
            string.Equals(market.ExchangeName, LondonStockExchangeName, System.StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Same checks as IsJapanFXMarket, but the market must also be a knockout.
        /// </summary>
        public static bool IsJapanKnockoutFXMarket(this IMarket market) =>
            market.IsKnockout && market.MarketUnderlyingType == MarketUnderlyingType.JPY_LargeOrder_FX &&
            market.MarketCurrencyId == (int)CurrencyCode.JYE;

        public static bool CanTruncateTrailingZeroes(this IMarket market) => market.QuantityDecimalPlaces > 0;

        /// <summary>
        /// Bull markets force Buy and bear markets force Sell; non-knockout markets keep the passed
        /// direction.
        /// </summary>
        public static Direction GetDirectionForSegmentedControl(this IMarket market, Direction direction) =>
            market.GetKnockoutMarketType() switch
            {
                KnockoutMarketType.Bull => Direction.Buy,
                KnockoutMarketType.Bear => Direction.Sell,
                _ => direction
            };

        /// <summary>
        /// Exchange name matched by IsLondonStockMarket.
        /// </summary>
        private const string LondonStockExchangeName = "LSE";
    }
}
