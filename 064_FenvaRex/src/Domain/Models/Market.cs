/*
 * Holds the mutable state of one market: sizing limits, conversion factors, distance rules,
 * knockout data, trading times and the latest bid and offer. Update copies every property except
 * Id and MarketPriceUpdatedAtLeastOnce from another market with the same Id. UpdateMarketPrice
 * merges a price tick and sets that flag. TryGetInitialPrice then reads the bid or offer that
 * these two methods maintain. Both update methods return without error on null input or a
 * mismatched Id, so callers need not filter updates first.
 */
using System;
using System.Collections.Generic;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;
using MarketSettingsType = FenvaRex.Domain.Enums.MarketSettingsType;
using MarketUnderlyingType = FenvaRex.Domain.Enums.MarketUnderlyingType;

namespace FenvaRex.Domain.Models
{
    public class Market : IMarket, ISpreadMarket
    {
        public MarketId Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Starts at 1 rather than 0 when nothing assigns it. Update overwrites it with the source
        /// market's value, including 0 if the source holds 0.
        /// </summary>
        public decimal BetPer { get; set; } = 1m;
        public decimal? OriginalBetPer { get; set; }
        public int PointFactorDivisor { get; set; }
        public int? PriceDecimalPlaces { get; set; }
        public MarketUnderlyingType MarketUnderlyingType { get; set; }
        public string MarketUnderlyingTypeName { get; set; }
        public MarketSettingsType MarketSettingsType { get; set; }
        public int? Weighting { get; set; }
        public decimal? WebMinSize { get; set; }
        public decimal? MaxSize { get; set; }
        public decimal? MaxLongSize { get; set; }
        public decimal? MaxShortSize { get; set; }
        /// <summary>
        /// Like BetPer, this and TrailingStopConversionFactor default to 1 until Update or a setter
        /// replaces them.
        /// </summary>
        public decimal QuantityConversionFactor { get; set; } = 1m;
        public decimal TrailingStopConversionFactor { get; set; } = 1m;
        public decimal? OriginalQuantityConversionFactor { get; set; }
        public decimal? OriginalTrailingStopConversionFactor { get; set; }
        public int QuantityDecimalPlaces { get; set; }
        public DateTime? ExpiryUtc { get; set; }
        public int MarketCurrencyId { get; set; }
        public decimal? GuaranteedOrderMinDistance { get; set; }
        public DistanceUnits GuaranteedMinDistanceUnits { get; set; }
        public bool AllowGuaranteedOrders { get; set; }
        public bool AllowRollover { get; set; }
        public decimal? MinDistance { get; set; }
        public DistanceUnits MinDistanceUnits { get; set; }
        public decimal? PriceTolerance { get; set; }
        public bool IsDMA { get; set; }
        public int? FractionalPipSuperscriptIndex { get; set; }
        public MarketType MarketType { get; set; }
        public bool IsSpotFX { get; set; }
        public bool IsKnockout { get; set; }
        public IMarketKnockout Knockout { get; set; }
        public int ExchangeId { get; set; }
        public string ExchangeName { get; set; }
        public int KnockoutLevelDecimalPlaces { get; set; }
        public decimal? IncrementSize { get; set; }
        public decimal? BidPrice { get; set; }
        public decimal? OfferPrice { get; set; }
        public string IdentifierCode { get; set; }
        public MarketState? MarketState { get; set; }
        public MarketStatusSummary MarketStatusSummary { get; set; }
        /// <summary>
        /// Only UpdateMarketPrice sets this, and Update never copies it. A full refresh from
        /// another market therefore neither resets the flag nor takes over the other market's flag.
        /// </summary>
        public bool MarketPriceUpdatedAtLeastOnce { get; private set; }
        public DateTime? TradingStartTimeUtc { get; set; }
        public DateTime? TradingEndTimeUtc { get; set; }
        public int? CorporateActionId { get; set; }
        /// <summary>
        /// Both lists start empty so they can be read before any Update. Update then assigns the
        /// source's list instances, which may be null, and the two markets share them from then on.
        /// </summary>
        public IList<ITradingDayTimes> MarketPricingTimes { get; set; } = new List<ITradingDayTimes>();
        public IList<ITradingDayTimes> MarketBreakTimes { get; set; } = new List<ITradingDayTimes>();

        public void Update(IMarket market)
        {
            // Null input or data for a different market is ignored, leaving every property as it
            // was.
            if (market == null || market.Id != Id)
            {
                return;
            }

            // Every field is overwritten as is, including nulls, so a null in the source clears
            // the value here. This differs from UpdateMarketPrice, which keeps old prices when a
            // side is missing.
            Name = market.Name;
            BetPer = market.BetPer;
            OriginalBetPer = market.OriginalBetPer;
            PointFactorDivisor = market.PointFactorDivisor;
            PriceDecimalPlaces = market.PriceDecimalPlaces;
            MarketUnderlyingType = market.MarketUnderlyingType;
            MarketUnderlyingTypeName = market.MarketUnderlyingTypeName;
            MarketSettingsType = market.MarketSettingsType;
            Weighting = market.Weighting;
            WebMinSize = market.WebMinSize;
            MaxSize = market.MaxSize;
            MaxLongSize = market.MaxLongSize;
            MaxShortSize = market.MaxShortSize;
            QuantityConversionFactor = market.QuantityConversionFactor;
            TrailingStopConversionFactor = market.TrailingStopConversionFactor;
            OriginalQuantityConversionFactor = market.OriginalQuantityConversionFactor;
            OriginalTrailingStopConversionFactor = market.OriginalTrailingStopConversionFactor;
            QuantityDecimalPlaces = market.QuantityDecimalPlaces;
            ExpiryUtc = market.ExpiryUtc;
            MarketCurrencyId = market.MarketCurrencyId;
            GuaranteedOrderMinDistance = market.GuaranteedOrderMinDistance;
            GuaranteedMinDistanceUnits = market.GuaranteedMinDistanceUnits;
            AllowGuaranteedOrders = market.AllowGuaranteedOrders;
            AllowRollover = market.AllowRollover;
            MinDistance = market.MinDistance;
            MinDistanceUnits = market.MinDistanceUnits;
            PriceTolerance = market.PriceTolerance;
            IsDMA = market.IsDMA;
            FractionalPipSuperscriptIndex = market.FractionalPipSuperscriptIndex;
            MarketType = market.MarketType;
            IsSpotFX = market.IsSpotFX;
            IsKnockout = market.IsKnockout;
            Knockout = market.Knockout;
            ExchangeId = market.ExchangeId;
            ExchangeName = market.ExchangeName;
            KnockoutLevelDecimalPlaces = market.KnockoutLevelDecimalPlaces;
            IncrementSize = market.IncrementSize;
            BidPrice = market.BidPrice;
            OfferPrice = market.OfferPrice;
            IdentifierCode = market.IdentifierCode;
            MarketState = market.MarketState;
            MarketStatusSummary = market.MarketStatusSummary;
            TradingStartTimeUtc = market.TradingStartTimeUtc;
            TradingEndTimeUtc = market.TradingEndTimeUtc;
            CorporateActionId = market.CorporateActionId;
            MarketPricingTimes = market.MarketPricingTimes;
            MarketBreakTimes = market.MarketBreakTimes;
        }

        public void UpdateMarketPrice(MarketPrice marketPrice)
        {
            // Same guard as Update: null ticks or ticks for another market change nothing and
            // leave the flag unset.
            if (marketPrice == null || marketPrice.MarketId != Id)
            {
                return;
            }

            // The sell side feeds BidPrice and the buy side feeds OfferPrice, and a missing side
            // keeps the last value. For example, with bid 1.10 and offer 1.12, a tick with sell
            // 1.11 and no buy price gives bid 1.11 and offer 1.12.
            BidPrice = marketPrice.RawSellPrice ?? BidPrice;
            OfferPrice = marketPrice.RawBuyPrice ?? OfferPrice;
            // Unlike the two prices, the status summary is replaced unconditionally by whatever
            // the tick carries.
            MarketStatusSummary = marketPrice.MarketStatusSummary;
            // The flag is set even when the tick brought neither price, as long as the Id matched.
            MarketPriceUpdatedAtLeastOnce = true;
        }

        /// <summary>
        /// Has no Id check, and passing null clears the tolerance.
        /// </summary>
        public void UpdatePriceTolerance(decimal? priceTolerance) => PriceTolerance = priceTolerance;

        public bool TryGetInitialPrice(Direction direction, out decimal price)
        {
            // A buy opens at the offer and any other direction at the bid. If a Buy is requested
            // while OfferPrice is null, price becomes 0 and the method returns false, so callers
            // must test the result rather than the 0.
            var initialPrice = direction == Direction.Buy ? OfferPrice : BidPrice;
            price = initialPrice ?? 0m;
            return initialPrice.HasValue;
        }
    }
}
