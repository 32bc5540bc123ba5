/*
 * Price snapshot for one market, holding raw offer and bid prices plus formatting and calculation
 * helpers. Update makes a new instance from a PriceChange and records the up or down movement
 * against the previous instance, so instances are replaced rather than changed. Exposed buy and
 * sell prices go through the optional knockout calculator; the spread and daily change use raw
 * prices. The calculators and formatter are all optional. When one is null, the matching results
 * are null or fall back to raw values.
 */
using System;
using FenvaRex.Domain.Calculators;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums.UILibrary.States.Common;
using SOLRIRO.Shared.Abstractions.Factories;

namespace FenvaRex.Domain.Values
{
    public sealed class MarketPrice : IEquatable<MarketPrice>
    {
        private readonly int? _priceDecimalPlaces;
        private readonly int? _fractionalPipSuperscriptIndex;
        private readonly int _pointFactorDivisor;
        private readonly int? _spreadDecimalPlaces;
        private readonly ISpreadCalculator _spreadCalculator;
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;
        private readonly KnockoutPriceCalculator _knockoutPriceCalculator;

        public MarketPrice(MarketId marketId, decimal? offerPrice, decimal? bidPrice, MarketStatusSummary marketStatusSummary,
            int? priceDecimalPlaces, int? fractionalPipSuperscriptIndex, decimal? betPer, int pointFactorDivisor,
            int? spreadDecimalPlaces, MarketVenue marketVenue, ISpreadCalculator spreadCalculator,
            IFormattedDecimalFactory formattedDecimalFactory, KnockoutPriceCalculator knockoutPriceCalculator)
        {
            MarketId = marketId;
            RawBuyPrice = offerPrice;
            RawSellPrice = bidPrice;
            MarketStatusSummary = marketStatusSummary;
            _priceDecimalPlaces = priceDecimalPlaces;
            _fractionalPipSuperscriptIndex = fractionalPipSuperscriptIndex;
            BetPer = betPer;
            _pointFactorDivisor = pointFactorDivisor;
            _spreadDecimalPlaces = spreadDecimalPlaces;
            MarketVenue = marketVenue;
            _spreadCalculator = spreadCalculator;
            _formattedDecimalFactory = formattedDecimalFactory;
            _knockoutPriceCalculator = knockoutPriceCalculator;
            // Missing prices start as NotApplicable and present ones as Normal, because there is
            // no earlier price to compare with.
            BuyPriceState = offerPrice.HasValue ? PriceState.Normal : PriceState.NotApplicable;
            SellPriceState = bidPrice.HasValue ? PriceState.Normal : PriceState.NotApplicable;
        }

        public MarketId MarketId { get; }

        public MarketVenue MarketVenue { get; }

        public decimal? BetPer { get; }

        public decimal? RawBuyPrice { get; private set; }

        public decimal? RawSellPrice { get; private set; }

        public MarketStatusSummary MarketStatusSummary { get; private set; }

        public int AuditId { get; private set; }

        public decimal? Change { get; private set; }

        public IPriceFormattedDecimal High { get; private set; }

        public IPriceFormattedDecimal Low { get; private set; }

        public PriceState BuyPriceState { get; private set; }

        public PriceState SellPriceState { get; private set; }

        /// <summary>
        /// Tests the knockout-adjusted price, not the raw one.
        /// </summary>
        public bool BuyPriceWasNotSet => BuyPrice is null;

        public bool SellPriceWasNotSet => SellPrice is null;

        public decimal DailyPriceChange
        {
            get
            {
                // Any missing input gives zero, rather than null or an error.
                if (Change is not { } change || RawBuyPrice is not { } offer || RawSellPrice is not { } bid)
                {
                    return decimal.Zero;
                }

                // Estimates the previous close as mid price minus change. Example: offer 101, bid
                // 99, change 2 gives mid 100, previous close 98, and a result of 2/98 ≈ 0.0204, a
                // fraction rather than a percent. A zero previous close returns zero, which avoids
                // dividing by zero.
                var previousClose = (offer + bid) / 2 - change;
                return previousClose == decimal.Zero ? decimal.Zero : change / previousClose;
            }
        }

        /// <summary>
        /// Falls back to the raw price when there is no knockout calculator or it gives no value.
        /// </summary>
        private decimal? BuyPrice => _knockoutPriceCalculator?.GetBuyPrice(RawBuyPrice, RawSellPrice) ?? RawBuyPrice;

        private decimal? SellPrice => _knockoutPriceCalculator?.GetSellPrice(RawBuyPrice, RawSellPrice) ?? RawSellPrice;

        /// <summary>
        /// Placeholder with no prices, an unknown status, divisor 1, a V1 venue and no helpers, so
        /// formatted and spread results come back null.
        /// </summary>
        public static MarketPrice Uninitialized() =>
            new(default, null, null, MarketStatusSummary.Unknown, null, null, null, 1, null, new MarketVenue.V1(), null, null, null);

        /// <summary>
        /// A missing price counts as zero before the adjustment is added, e.g. no price with
        /// adjustment 0.5 returns 0.5. Check BuyPriceWasNotSet to tell these cases apart.
        /// </summary>
        public decimal GetBuyPrice(decimal adjustmentValue = decimal.Zero) => (BuyPrice ?? decimal.Zero) + adjustmentValue;

        public decimal GetSellPrice(decimal adjustmentValue = decimal.Zero) => (SellPrice ?? decimal.Zero) + adjustmentValue;

        /// <summary>
        /// Returns null when the price is missing, or when there is no formatter.
        /// </summary>
        public IPriceFormattedDecimal GetFormattedBuyPrice(decimal adjustmentValue = decimal.Zero) =>
            BuyPriceWasNotSet ? null : CreatePrice(GetBuyPrice(adjustmentValue));

        public IPriceFormattedDecimal GetFormattedSellPrice(decimal adjustmentValue = decimal.Zero) =>
            SellPriceWasNotSet ? null : CreatePrice(GetSellPrice(adjustmentValue));

        /// <summary>
        /// Uses raw prices with separate adjustments. The spread is null unless both prices and a
        /// spread calculator exist, and the whole result is null without a formatter.
        /// </summary>
        public IFormattedDecimal CalculateSpread(decimal buyPriceAdjustmentValue = decimal.Zero, decimal sellPriceAdjustmentValue = decimal.Zero)
        {
            decimal? spread = RawBuyPrice is { } offer && RawSellPrice is { } bid && _spreadCalculator != null
                ? _spreadCalculator.Calculate(offer + buyPriceAdjustmentValue, bid + sellPriceAdjustmentValue, _pointFactorDivisor)
                : null;

            return _formattedDecimalFactory?.Create(spread, _spreadDecimalPlaces);
        }

        public MarketPrice Update(PriceChange change)
        {
            // Shallow copy, so the new instance shares this instance's calculators, formatter,
            // venue and formatting settings.
            var updated = (MarketPrice)MemberwiseClone();
            updated.RawBuyPrice = change.Offer;
            updated.RawSellPrice = change.Bid;
            updated.MarketStatusSummary = change.MktState.GetMarketStatusSummary();
            updated.AuditId = change.AuditId;
            updated.Change = change.Change;
            updated.High = CreatePrice(change.High);
            updated.Low = CreatePrice(change.Low);
            // Compares this instance's adjusted price with the new one, so the state shows the
            // direction of this single update.
            updated.BuyPriceState = GetPriceState(BuyPrice, updated.BuyPrice);
            updated.SellPriceState = GetPriceState(SellPrice, updated.SellPrice);
            return updated;
        }

        /// <summary>
        /// Price states, BetPer and venue are left out of equality. The hash uses a subset of the
        /// compared fields, which keeps it consistent with Equals.
        /// </summary>
        public bool Equals(MarketPrice other) =>
            other is not null &&
            MarketId == other.MarketId &&
            RawBuyPrice == other.RawBuyPrice &&
            RawSellPrice == other.RawSellPrice &&
            MarketStatusSummary == other.MarketStatusSummary &&
            AuditId == other.AuditId &&
            Change == other.Change &&
            High?.Value == other.High?.Value &&
            Low?.Value == other.Low?.Value;

        public override bool Equals(object obj) => obj is MarketPrice other && Equals(other);

        public override int GetHashCode() => HashCode.Combine(MarketId, RawBuyPrice, RawSellPrice, MarketStatusSummary, AuditId);

        private IPriceFormattedDecimal CreatePrice(decimal? value) =>
            (IPriceFormattedDecimal)_formattedDecimalFactory?.CreatePrice(value, _priceDecimalPlaces, _fractionalPipSuperscriptIndex);

        /// <summary>
        /// A missing current price gives NotApplicable, a missing or equal previous price gives
        /// Normal, and otherwise the direction is used. Example: 1.2000 then 1.2010 gives Up.
        /// </summary>
        private static PriceState GetPriceState(decimal? previous, decimal? current) =>
            current is null ? PriceState.NotApplicable
            : previous is null || current == previous ? PriceState.Normal
            : current > previous ? PriceState.Up
            : PriceState.Down;
    }
}
