/*
 * Flattens a market into a snapshot of its naming, sizing, margin, order and pricing settings, its
 * trading hours and its position in a watchlist. The market-taking constructor copies each market
 * property through the matching setter and takes the display order from its own argument, not from
 * the market. The parameterless constructor lets the same object be filled one value at a time
 * through the public setters. The class has no getters, so code outside it can only write values,
 * never read them back.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;

namespace SOLRIRO.Watchlists.Domain.DTO
{
    public class CacheMarketDto
    {
        /// <summary>
        /// The constructor fills the identity and naming values straight from the market with no
        /// trimming or checks, so a market with a null Name leaves name null.
        /// </summary>
        private int id;
        private string name;
        /// <summary>
        /// Nullable sizing and pricing values stay null when the market reports null, which differs
        /// from zero. Non-nullable ones such as pointFactorDivisor fall back to 0 only when no
        /// market is given at all.
        /// </summary>
        private decimal? originalBetPer;
        private int pointFactorDivisor;
        private int? priceDecimalPlaces;
        private string marketUnderlyingTypeName;
        private MarketUnderlyingType marketUnderlyingType;
        private MarketSettingsType marketSettingsType;
        private int? weighting;
        /// <summary>
        /// This is the only value not taken from the market; the second constructor argument
        /// supplies it.
        /// </summary>
        private int displayOrder;
        private decimal? marginFactor;
        private decimal? minMarginFactor;
        private decimal? maxMarginFactor;
        /// <summary>
        /// Each units enum is kept as its own field and nothing here converts between units, so
        /// marginFactor is stored exactly as the market reports it, whatever marginFactorUnits
        /// holds.
        /// </summary>
        private DistanceUnits marginFactorUnits;
        private decimal? webMinSize;
        private decimal? maxSize;
        private decimal? maxLongSize;
        private decimal? maxShortSize;
        private decimal? originalQuantityConversionFactor;
        private decimal? originalTrailingStopConversionFactor;
        /// <summary>
        /// The value is stored as the market returns it; the constructor neither converts it nor
        /// checks its DateTimeKind.
        /// </summary>
        private DateTime? expiryUtc;
        private int marketCurrencyId;
        private decimal? guaranteedOrderPremium;
        private decimal? guaranteedOrderMinDistance;
        private OrderPremiumUnits guaranteedOrderPremiumUnits;
        private DistanceUnits guaranteedMinDistanceUnits;
        private bool allowGuaranteedOrders;
        private bool allowRollover;
        private decimal? minDistance;
        private decimal? priceTolerance;
        private bool isDMA;
        private int? fractionalPipSuperscriptIndex;
        private DistanceUnits minDistanceUnits;
        private MarketType marketType;
        private bool isSpotFX;
        private bool isKnockout;
        /// <summary>
        /// Holds whatever object the market's Knockout getter returns. No clone is made, so this
        /// object may be shared with the market.
        /// </summary>
        private IMarketKnockout knockout;
        private int exchangeId;
        private string exchangeName;
        private int knockoutLevelDecimalPlaces;
        private decimal? incrementSize;
        private decimal? bidPrice;
        private decimal? offerPrice;
        private string identifierCode;
        /// <summary>
        /// The field is nullable, so a null from the market stays null instead of becoming the
        /// enum's zero value.
        /// </summary>
        private MarketState? marketState;
        private DateTime? tradingStartTimeUtc;
        private DateTime? tradingEndTimeUtc;
        /// <summary>
        /// No new list is built for either list field, so they share the list objects that the
        /// market's getters hand back.
        /// </summary>
        private IList<ITradingDayTimes> marketPricingTimes;
        private IList<ITradingDayTimes> marketBreakTimes;

        /// <summary>
        /// Leaves every field at its default; values are then supplied one by one through the
        /// setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CacheMarketDto()
        {
        }

        /// <summary>
        /// Assigns each market value through its setter rather than to the field, so anything a
        /// setter does also runs here. The order of assignments does not matter, because no setter
        /// reads another field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CacheMarketDto(IMarket market, int displayOrder)
        {
            // A null market returns at once, leaving ids and counts at 0, flags false, and
            // nullables and strings null. Even the passed display order is dropped: new
            // CacheMarketDto(null, 5) keeps displayOrder at 0, the same as a parameterless
            // instance.
            if (market == null)
            {
                return;
            }

            this.Id = market.Id;
            this.Name = market.Name;
            this.OriginalBetPer = market.OriginalBetPer;
            this.PointFactorDivisor = market.PointFactorDivisor;
            this.PriceDecimalPlaces = market.PriceDecimalPlaces;
            this.MarketUnderlyingTypeName = market.MarketUnderlyingTypeName;
            this.MarketUnderlyingType = market.MarketUnderlyingType;
            this.MarketSettingsType = market.MarketSettingsType;
            this.Weighting = market.Weighting;
            // Because the display order comes from the argument, the same market gives different
            // snapshots at different positions.
            this.DisplayOrder = displayOrder;
            this.MarginFactor = market.MarginFactor;
            this.MinMarginFactor = market.MinMarginFactor;
            this.MaxMarginFactor = market.MaxMarginFactor;
            this.MarginFactorUnits = market.MarginFactorUnits;
            this.WebMinSize = market.WebMinSize;
            this.MaxSize = market.MaxSize;
            this.MaxLongSize = market.MaxLongSize;
            this.MaxShortSize = market.MaxShortSize;
            this.OriginalQuantityConversionFactor = market.OriginalQuantityConversionFactor;
            this.OriginalTrailingStopConversionFactor = market.OriginalTrailingStopConversionFactor;
            this.ExpiryUtc = market.ExpiryUtc;
            this.MarketCurrencyId = market.MarketCurrencyId;
            this.GuaranteedOrderPremium = market.GuaranteedOrderPremium;
            this.GuaranteedOrderMinDistance = market.GuaranteedOrderMinDistance;
            this.GuaranteedOrderPremiumUnits = market.GuaranteedOrderPremiumUnits;
            this.GuaranteedMinDistanceUnits = market.GuaranteedMinDistanceUnits;
            this.AllowGuaranteedOrders = market.AllowGuaranteedOrders;
            this.AllowRollover = market.AllowRollover;
            this.MinDistance = market.MinDistance;
            // MinDistanceUnits is assigned before PriceTolerance, unlike the field order. This
            // makes no difference, because each setter touches only its own field.
            this.MinDistanceUnits = market.MinDistanceUnits;
            this.PriceTolerance = market.PriceTolerance;
            this.IsDMA = market.IsDMA;
            this.FractionalPipSuperscriptIndex = market.FractionalPipSuperscriptIndex;
            this.MarketType = market.MarketType;
            this.IsSpotFX = market.IsSpotFX;
            this.IsKnockout = market.IsKnockout;
            // The reference is copied, not the object it points to.
            this.Knockout = market.Knockout;
            this.ExchangeId = market.ExchangeId;
            this.ExchangeName = market.ExchangeName;
            this.KnockoutLevelDecimalPlaces = market.KnockoutLevelDecimalPlaces;
            this.IncrementSize = market.IncrementSize;
            this.BidPrice = market.BidPrice;
            this.OfferPrice = market.OfferPrice;
            this.IdentifierCode = market.IdentifierCode;
            // A null state is carried across unchanged.
            this.MarketState = market.MarketState;
            this.TradingStartTimeUtc = market.TradingStartTimeUtc;
            this.TradingEndTimeUtc = market.TradingEndTimeUtc;
            // The lists are assigned by reference, so later changes to those list objects show up
            // here.
            this.MarketPricingTimes = market.MarketPricingTimes;
            this.MarketBreakTimes = market.MarketBreakTimes;
        }

        /// <summary>
        /// Every property below is write-only: its setter stores the value in the matching field
        /// with no validation or conversion.
        /// </summary>
        public int Id { [MethodImpl(MethodImplOptions.NoInlining)] set => this.id = value; }

        public string Name { [MethodImpl(MethodImplOptions.NoInlining)] set => this.name = value; }

        public decimal? OriginalBetPer { [MethodImpl(MethodImplOptions.NoInlining)] set => this.originalBetPer = value; }
        public int PointFactorDivisor { [MethodImpl(MethodImplOptions.NoInlining)] set => this.pointFactorDivisor = value; }
        public int? PriceDecimalPlaces { [MethodImpl(MethodImplOptions.NoInlining)] set => this.priceDecimalPlaces = value; }
        public string MarketUnderlyingTypeName { [MethodImpl(MethodImplOptions.NoInlining)] set => this.marketUnderlyingTypeName = value; }
        public MarketUnderlyingType MarketUnderlyingType { [MethodImpl(MethodImplOptions.NoInlining)] set => this.marketUnderlyingType = value; }
        public MarketSettingsType MarketSettingsType { [MethodImpl(MethodImplOptions.NoInlining)] set => this.marketSettingsType = value; }
        public int? Weighting { [MethodImpl(MethodImplOptions.NoInlining)] set => this.weighting = value; }
        /// <summary>
        /// Writing this after the market constructor overwrites the display order it set; the last
        /// write wins.
        /// </summary>
        public int DisplayOrder { [MethodImpl(MethodImplOptions.NoInlining)] set => this.displayOrder = value; }
        public decimal? MarginFactor { [MethodImpl(MethodImplOptions.NoInlining)] set => this.marginFactor = value; }
        public decimal? MinMarginFactor { [MethodImpl(MethodImplOptions.NoInlining)] set => this.minMarginFactor = value; }
        public decimal? MaxMarginFactor { [MethodImpl(MethodImplOptions.NoInlining)] set => this.maxMarginFactor = value; }
        public DistanceUnits MarginFactorUnits { [MethodImpl(MethodImplOptions.NoInlining)] set => this.marginFactorUnits = value; }
        public decimal? WebMinSize { [MethodImpl(MethodImplOptions.NoInlining)] set => this.webMinSize = value; }
        public decimal? MaxSize { [MethodImpl(MethodImplOptions.NoInlining)] set => this.maxSize = value; }
        public decimal? MaxLongSize { [MethodImpl(MethodImplOptions.NoInlining)] set => this.maxLongSize = value; }
        public decimal? MaxShortSize { [MethodImpl(MethodImplOptions.NoInlining)] set => this.maxShortSize = value; }
        public decimal? OriginalQuantityConversionFactor { [MethodImpl(MethodImplOptions.NoInlining)] set => this.originalQuantityConversionFactor = value; }
        public decimal? OriginalTrailingStopConversionFactor { [MethodImpl(MethodImplOptions.NoInlining)] set => this.originalTrailingStopConversionFactor = value; }
        public DateTime? ExpiryUtc { [MethodImpl(MethodImplOptions.NoInlining)] set => this.expiryUtc = value; }
        public int MarketCurrencyId { [MethodImpl(MethodImplOptions.NoInlining)] set => this.marketCurrencyId = value; }
        public decimal? GuaranteedOrderPremium { [MethodImpl(MethodImplOptions.NoInlining)] set => this.guaranteedOrderPremium = value; }
        public decimal? GuaranteedOrderMinDistance { [MethodImpl(MethodImplOptions.NoInlining)] set => this.guaranteedOrderMinDistance = value; }
        public OrderPremiumUnits GuaranteedOrderPremiumUnits { [MethodImpl(MethodImplOptions.NoInlining)] set => this.guaranteedOrderPremiumUnits = value; }
        public DistanceUnits GuaranteedMinDistanceUnits { [MethodImpl(MethodImplOptions.NoInlining)] set => this.guaranteedMinDistanceUnits = value; }
        public bool AllowGuaranteedOrders { [MethodImpl(MethodImplOptions.NoInlining)] set => this.allowGuaranteedOrders = value; }
        public bool AllowRollover { [MethodImpl(MethodImplOptions.NoInlining)] set => this.allowRollover = value; }
        public decimal? MinDistance { [MethodImpl(MethodImplOptions.NoInlining)] set => this.minDistance = value; }
        public decimal? PriceTolerance { [MethodImpl(MethodImplOptions.NoInlining)] set => this.priceTolerance = value; }
        public bool IsDMA { [MethodImpl(MethodImplOptions.NoInlining)] set => this.isDMA = value; }
        public int? FractionalPipSuperscriptIndex { [MethodImpl(MethodImplOptions.NoInlining)] set => this.fractionalPipSuperscriptIndex = value; }
        public DistanceUnits MinDistanceUnits { [MethodImpl(MethodImplOptions.NoInlining)] set => this.minDistanceUnits = value; }
        public MarketType MarketType { [MethodImpl(MethodImplOptions.NoInlining)] set => this.marketType = value; }
        public bool IsSpotFX { [MethodImpl(MethodImplOptions.NoInlining)] set => this.isSpotFX = value; }
        public bool IsKnockout { [MethodImpl(MethodImplOptions.NoInlining)] set => this.isKnockout = value; }
        /// <summary>
        /// The setter stores the given reference as is; a null clears the knockout.
        /// </summary>
        public IMarketKnockout Knockout { [MethodImpl(MethodImplOptions.NoInlining)] set => this.knockout = value; }
        public int ExchangeId { [MethodImpl(MethodImplOptions.NoInlining)] set => this.exchangeId = value; }
        public string ExchangeName { [MethodImpl(MethodImplOptions.NoInlining)] set => this.exchangeName = value; }
        public int KnockoutLevelDecimalPlaces { [MethodImpl(MethodImplOptions.NoInlining)] set => this.knockoutLevelDecimalPlaces = value; }
        public decimal? IncrementSize { [MethodImpl(MethodImplOptions.NoInlining)] set => this.incrementSize = value; }
        public decimal? BidPrice { [MethodImpl(MethodImplOptions.NoInlining)] set => this.bidPrice = value; }
        public decimal? OfferPrice { [MethodImpl(MethodImplOptions.NoInlining)] set => this.offerPrice = value; }
        public string IdentifierCode { [MethodImpl(MethodImplOptions.NoInlining)] set => this.identifierCode = value; }
        public MarketState? MarketState { [MethodImpl(MethodImplOptions.NoInlining)] set => this.marketState = value; }
        public DateTime? TradingStartTimeUtc { [MethodImpl(MethodImplOptions.NoInlining)] set => this.tradingStartTimeUtc = value; }
        public DateTime? TradingEndTimeUtc { [MethodImpl(MethodImplOptions.NoInlining)] set => this.tradingEndTimeUtc = value; }
        /// <summary>
        /// Assigning a list here replaces the reference and does not merge with any list already
        /// held.
        /// </summary>
        public IList<ITradingDayTimes> MarketPricingTimes { [MethodImpl(MethodImplOptions.NoInlining)] set => this.marketPricingTimes = value; }
        public IList<ITradingDayTimes> MarketBreakTimes { [MethodImpl(MethodImplOptions.NoInlining)] set => this.marketBreakTimes = value; }
    }
}
