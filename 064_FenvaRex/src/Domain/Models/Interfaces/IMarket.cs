/*
 * Model of a tradable market, mostly read-only. It covers identity, sizing and conversion factors,
 * decimal places for prices and quantities, and distance rules for guaranteed and ordinary orders.
 * It also holds knockout data, the exchange, current bid and offer, state, and trading and break
 * times. Update, UpdateMarketPrice and UpdatePriceTolerance change it in place.
 */
using System;
using System.Collections.Generic;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Values;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;
using MarketUnderlyingType = FenvaRex.Domain.Enums.MarketUnderlyingType;
using MarketSettingsType = FenvaRex.Domain.Enums.MarketSettingsType;

namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IMarket
    {
        MarketId Id { get; }

        string Name { get; }

        decimal BetPer { get; }

        /// <summary>
        /// The Original members are nullable companions of BetPer and the two conversion factors
        /// below.
        /// </summary>
        decimal? OriginalBetPer { get; }

        int PointFactorDivisor { get; }

        /// <summary>
        /// Nullable, unlike QuantityDecimalPlaces; PositionsAggregate passes it straight to price
        /// formatting.
        /// </summary>
        int? PriceDecimalPlaces { get; }

        MarketUnderlyingType MarketUnderlyingType { get; }

        string MarketUnderlyingTypeName { get; }

        MarketSettingsType MarketSettingsType { get; }

        int? Weighting { get; }

        decimal? WebMinSize { get; }

        decimal? MaxSize { get; }

        decimal? MaxLongSize { get; }

        decimal? MaxShortSize { get; }

        decimal QuantityConversionFactor { get; }

        decimal TrailingStopConversionFactor { get; }

        decimal? OriginalQuantityConversionFactor { get; }

        decimal? OriginalTrailingStopConversionFactor { get; }

        int QuantityDecimalPlaces { get; }

        DateTime? ExpiryUtc { get; }

        int MarketCurrencyId { get; }

        decimal? GuaranteedOrderMinDistance { get; }

        DistanceUnits GuaranteedMinDistanceUnits { get; }

        bool AllowGuaranteedOrders { get; }

        bool AllowRollover { get; }

        decimal? MinDistance { get; }

        DistanceUnits MinDistanceUnits { get; }

        decimal? PriceTolerance { get; }

        bool IsDMA { get; }

        int? FractionalPipSuperscriptIndex { get; }

        MarketType MarketType { get; }

        bool IsSpotFX { get; }

        bool IsKnockout { get; }

        IMarketKnockout Knockout { get; }

        int ExchangeId { get; }

        string ExchangeName { get; }

        int KnockoutLevelDecimalPlaces { get; }

        decimal? IncrementSize { get; }

        decimal? BidPrice { get; }

        decimal? OfferPrice { get; }

        string IdentifierCode { get; }

        MarketState? MarketState { get; }

        MarketStatusSummary MarketStatusSummary { get; }

        bool MarketPriceUpdatedAtLeastOnce { get; }

        DateTime? TradingStartTimeUtc { get; }

        DateTime? TradingEndTimeUtc { get; }

        int? CorporateActionId { get; }

        IList<ITradingDayTimes> MarketPricingTimes { get; }

        IList<ITradingDayTimes> MarketBreakTimes { get; }

        void Update(IMarket market);

        void UpdateMarketPrice(MarketPrice marketPrice);

        void UpdatePriceTolerance(decimal? priceTolerance);

        /// <summary>
        /// Follows the try-pattern: the bool reports whether a price for the direction was found
        /// and written to price.
        /// </summary>
        bool TryGetInitialPrice(Direction direction, out decimal price);
    }
}
