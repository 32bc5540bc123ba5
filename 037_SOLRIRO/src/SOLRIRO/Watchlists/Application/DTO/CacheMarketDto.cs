/*
 * Copies a market's settings into a mutable snapshot whose value equality shows whether a cached
 * market has changed. The constructor reads every value from an IMarket, casting it to
 * ISpreadMarket for the spread fields. The caller supplies the display order. Equals and
 * GetHashCode use the same subset of properties, so equal snapshots always hash alike. Bid and
 * offer prices, identifier code, market state, exchange id and name, and knockout decimal places
 * are outside that subset.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;
using MarketUnderlyingType = FenvaRex.Domain.Enums.MarketUnderlyingType;
using MarketSettingsType = FenvaRex.Domain.Enums.MarketSettingsType;

namespace SOLRIRO.Watchlists.Application.DTO;

/// <summary>
/// Every property has a public setter, so a snapshot can be changed after it is built. A snapshot's
/// hash changes whenever a compared property changes, so it should not be mutated while it is a key
/// in a hashed collection.
/// </summary>
public class CacheMarketDto
{
    /// <summary>
    /// Leaves every property at its default, so Name, ExchangeName and MarketPricingTimes stay null
    /// until they are set.
    /// </summary>
    public CacheMarketDto() { }

    /// <summary>
    /// Throws if market is null. The ISpreadMarket casts also throw InvalidCastException when the
    /// market does not implement that interface.
    /// </summary>
    public CacheMarketDto(IMarket market, int displayOrder)
    {
        Id = market.Id;
        Name = market.Name;
        Weighting = market.Weighting;
        OriginalBetPer = market.OriginalBetPer;
        // These three values exist only on ISpreadMarket, so this cast is where a non-spread
        // market fails.
        PointFactorDivisor = ((ISpreadMarket)market).PointFactorDivisor;
        PriceDecimalPlaces = ((ISpreadMarket)market).PriceDecimalPlaces;
        MarketUnderlyingTypeName = market.MarketUnderlyingTypeName;
        MarketUnderlyingType = ((ISpreadMarket)market).MarketUnderlyingType;
        MarketSettingsType = market.MarketSettingsType;
        WebMinSize = market.WebMinSize;
        MaxSize = market.MaxSize;
        MaxLongSize = market.MaxLongSize;
        MaxShortSize = market.MaxShortSize;
        OriginalQuantityConversionFactor = market.OriginalQuantityConversionFactor;
        ExpiryUtc = market.ExpiryUtc;
        MarketCurrencyId = market.MarketCurrencyId;
        GuaranteedOrderMinDistance = market.GuaranteedOrderMinDistance;
        GuaranteedMinDistanceUnits = market.GuaranteedMinDistanceUnits;
        AllowGuaranteedOrders = market.AllowGuaranteedOrders;
        AllowRollover = market.AllowRollover;
        MinDistance = market.MinDistance;
        MinDistanceUnits = market.MinDistanceUnits;
        MarketType = market.MarketType;
        OriginalTrailingStopConversionFactor = market.OriginalTrailingStopConversionFactor;
        PriceTolerance = market.PriceTolerance;
        IsDMA = market.IsDMA;
        IsSpotFX = market.IsSpotFX;
        FractionalPipSuperscriptIndex = market.FractionalPipSuperscriptIndex;
        IncrementSize = market.IncrementSize;
        IsKnockout = market.IsKnockout;
        Knockout = market.Knockout;
        ExchangeId = market.ExchangeId;
        ExchangeName = market.ExchangeName;
        KnockoutLevelDecimalPlaces = market.KnockoutLevelDecimalPlaces;
        // DisplayOrder comes from the caller rather than the market, and it takes part in
        // equality. The same market cached at position 2 and at position 5 therefore gives two
        // unequal snapshots.
        DisplayOrder = displayOrder;
        // Bid and offer prices are copied but left out of Equals and GetHashCode. A snapshot whose
        // only change is a price still equals the old one.
        BidPrice = market.BidPrice;
        OfferPrice = market.OfferPrice;
        IdentifierCode = market.IdentifierCode;
        MarketState = market.MarketState;
        TradingStartTimeUtc = market.TradingStartTimeUtc;
        TradingEndTimeUtc = market.TradingEndTimeUtc;
        // Both lists are assigned by reference, so the snapshot shares them with the market
        // instead of holding its own copies.
        MarketPricingTimes = market.MarketPricingTimes;
        MarketBreakTimes = market.MarketBreakTimes;
        CorporateActionId = market.CorporateActionId;
    }


    public MarketId Id { get; set; }

    public string Name { get; set; }

    public decimal? OriginalBetPer { get; set; }

    public int PointFactorDivisor { get; set; }

    public int? PriceDecimalPlaces { get; set; }

    public string MarketUnderlyingTypeName { get; set; }

    public MarketUnderlyingType MarketUnderlyingType { get; set; }

    public MarketSettingsType MarketSettingsType { get; set; }

    public int? Weighting { get; set; }

    public int DisplayOrder { get; set; }

    public decimal? WebMinSize { get; set; }

    public decimal? MaxSize { get; set; }

    public decimal? MaxLongSize { get; set; }

    public decimal? MaxShortSize { get; set; }

    public decimal? OriginalQuantityConversionFactor { get; set; }

    public decimal? OriginalTrailingStopConversionFactor { get; set; }

    public DateTime? ExpiryUtc { get; set; }

    public int MarketCurrencyId { get; set; }

    public decimal? GuaranteedOrderMinDistance { get; set; }

    public DistanceUnits GuaranteedMinDistanceUnits { get; set; }

    public bool AllowGuaranteedOrders { get; set; }

    public bool AllowRollover { get; set; }

    public decimal? MinDistance { get; set; }

    public decimal? PriceTolerance { get; set; }

    public bool IsDMA { get; set; }

    public int? FractionalPipSuperscriptIndex { get; set; }

    public DistanceUnits MinDistanceUnits { get; set; }

    public MarketType MarketType { get; set; }

    public bool IsSpotFX { get; set; }

    public bool IsKnockout { get; set; }

    /// <summary>
    /// Null when the market has no knockout data. Equality compares this through the static Equals,
    /// so two nulls are equal.
    /// </summary>
    public IMarketKnockout? Knockout { get; set; }

    public int ExchangeId { get; set; }

    public string ExchangeName { get; set; }

    public int KnockoutLevelDecimalPlaces { get; set; }

    public decimal? IncrementSize { get; set; }
    /// <summary>
    /// Not used in equality or hashing.
    /// </summary>
    public decimal? BidPrice { get; set; }
    public decimal? OfferPrice { get; set; }

    /// <summary>
    /// IdentifierCode and MarketState are not used in equality or hashing.
    /// </summary>
    public string? IdentifierCode { get; set; }

    public MarketState? MarketState { get; set; }

    public DateTime? TradingStartTimeUtc { get; set; }
    public DateTime? TradingEndTimeUtc { get; set; }

    public int? CorporateActionId { get; set; }

    /// <summary>
    /// Compared and hashed as a list object, through that object's own Equals and GetHashCode, not
    /// item by item.
    /// </summary>
    public IList<ITradingDayTimes> MarketPricingTimes { get; set; }

    public IList<ITradingDayTimes>? MarketBreakTimes { get; set; }


    /// <summary>
    /// Returning false for any other runtime type means a subclass instance never equals a base
    /// instance, even when their values match.
    /// </summary>
    public override bool Equals(object? obj)
    {
        if (obj is null) return false;
        if (ReferenceEquals(this, obj)) return true;
        if (obj.GetType() != GetType()) return false;

        // The type check above guarantees the cast succeeds and that other is not null in the
        // typed overload.
        return Equals((CacheMarketDto)obj);
    }

    /// <summary>
    /// Hashes exactly the properties that the typed Equals compares, which keeps equal snapshots on
    /// equal hash codes.
    /// </summary>
    public override int GetHashCode()
    {
        var hashCode = new HashCode();

        hashCode.Add(Id);
        hashCode.Add(Name);
        hashCode.Add(OriginalBetPer);
        hashCode.Add(PointFactorDivisor);
        hashCode.Add(PriceDecimalPlaces);
        hashCode.Add(MarketUnderlyingTypeName);
        // The enums are hashed as their integer values, which give the same result for equal enum
        // values as hashing the enums.
        hashCode.Add((int)MarketUnderlyingType);
        hashCode.Add((int)MarketSettingsType);
        hashCode.Add(Weighting);
        hashCode.Add(DisplayOrder);
        hashCode.Add(WebMinSize);
        hashCode.Add(MaxSize);
        hashCode.Add(MaxLongSize);
        hashCode.Add(MaxShortSize);
        hashCode.Add(OriginalQuantityConversionFactor);
        hashCode.Add(OriginalTrailingStopConversionFactor);
        hashCode.Add(ExpiryUtc);
        hashCode.Add(MarketCurrencyId);
        hashCode.Add(GuaranteedOrderMinDistance);
        hashCode.Add((int)GuaranteedMinDistanceUnits);
        hashCode.Add(AllowGuaranteedOrders);
        hashCode.Add(AllowRollover);
        hashCode.Add(MinDistance);
        hashCode.Add(PriceTolerance);
        hashCode.Add(IsDMA);
        hashCode.Add(FractionalPipSuperscriptIndex);
        hashCode.Add((int)MinDistanceUnits);
        hashCode.Add((int)MarketType);
        hashCode.Add(IsSpotFX);
        hashCode.Add(IsKnockout);
        // The reference-typed members hash through their own GetHashCode. Knockout,
        // MarketPricingTimes and MarketBreakTimes only hash alike when their own implementations
        // agree.
        hashCode.Add(Knockout);
        hashCode.Add(IncrementSize);
        hashCode.Add(TradingStartTimeUtc);
        hashCode.Add(TradingEndTimeUtc);
        hashCode.Add(MarketPricingTimes);
        hashCode.Add(MarketBreakTimes);
        hashCode.Add(CorporateActionId);
        return hashCode.ToHashCode();
    }

    /// <summary>
    /// Performs no null check on other, and the shown code calls it only after Equals(object) has
    /// ruled null out. Strings, nullable decimals, dates and enums compare by value with ==. Two
    /// nulls count as equal, and null never equals a value.
    /// </summary>
    protected bool Equals(CacheMarketDto other)
    {
        // Knockout and the two time lists go through the static object.Equals, which falls back to
        // each instance's own Equals. Two distinct lists with the same entries are equal only if
        // that list type defines them so.
        return Id == other.Id &&
               Name == other.Name &&
               OriginalBetPer == other.OriginalBetPer &&
               PointFactorDivisor == other.PointFactorDivisor &&
               PriceDecimalPlaces == other.PriceDecimalPlaces &&
               MarketUnderlyingTypeName == other.MarketUnderlyingTypeName &&
               MarketUnderlyingType == other.MarketUnderlyingType &&
               MarketSettingsType == other.MarketSettingsType &&
               Weighting == other.Weighting &&
               DisplayOrder == other.DisplayOrder &&
               WebMinSize == other.WebMinSize &&
               MaxSize == other.MaxSize &&
               MaxLongSize == other.MaxLongSize &&
               MaxShortSize == other.MaxShortSize &&
               OriginalQuantityConversionFactor == other.OriginalQuantityConversionFactor &&
               OriginalTrailingStopConversionFactor == other.OriginalTrailingStopConversionFactor &&
               ExpiryUtc == other.ExpiryUtc &&
               MarketCurrencyId == other.MarketCurrencyId &&
               GuaranteedOrderMinDistance == other.GuaranteedOrderMinDistance &&
               GuaranteedMinDistanceUnits == other.GuaranteedMinDistanceUnits &&
               AllowGuaranteedOrders == other.AllowGuaranteedOrders &&
               AllowRollover == other.AllowRollover &&
               MinDistance == other.MinDistance &&
               PriceTolerance == other.PriceTolerance &&
               IsDMA == other.IsDMA &&
               FractionalPipSuperscriptIndex == other.FractionalPipSuperscriptIndex &&
               MinDistanceUnits == other.MinDistanceUnits &&
               MarketType == other.MarketType &&
               IsSpotFX == other.IsSpotFX &&
               IsKnockout == other.IsKnockout &&
               Equals(Knockout, other.Knockout) &&
               IncrementSize == other.IncrementSize &&
               TradingStartTimeUtc == other.TradingStartTimeUtc &&
               TradingEndTimeUtc == other.TradingEndTimeUtc &&
               Equals(MarketPricingTimes, other.MarketPricingTimes) &&
               Equals(MarketBreakTimes, other.MarketBreakTimes) &&
               CorporateActionId == other.CorporateActionId;
    }

}
