/*
 * Registers Mapster rules that build domain markets from two API DTO shapes through the injected
 * market factory. The short market DTO yields only an id, name and weighting. The full market
 * information DTO fills a Market object field by field, applying defaults, casting enums by number
 * and deriving decimal places, the fractional pip index and the spot FX flag, then passes it to
 * the factory. Nested knockout data is mapped through the injected mapper, so the knockout rule
 * must be in place by the time a full market is mapped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using Mapster;
using MapsterMapper;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response;
using DomainMarketSettingsType = FenvaRex.Domain.Enums.MarketSettingsType;
using DomainMarketUnderlyingType = FenvaRex.Domain.Enums.MarketUnderlyingType;

namespace SOLRIRO.Markets.Infrastructure.Maps;

public class MarketMap : IMap
{
    private readonly IMarketFactory _marketFactory;
    private readonly IMapper _mapper;

    public MarketMap(IMarketFactory marketFactory,
        IMapper mapper)
    {
        _marketFactory = marketFactory;
        _mapper = mapper;
    }

    public void Register()
    {
        TypeAdapterConfig<ApiMarketInformationDTO, IMarket>.NewConfig()
            .MapWith(src => MapFromApiMarketInformationDTO(src));

        TypeAdapterConfig<ApiMarketDTO, IMarket>.NewConfig()
            .MapWith(src => MapFromApiMarketDTO(src));
    }

    private IMarket MapFromApiMarketDTO(ApiMarketDTO src)
    {
        return _marketFactory.Create(new Market
        {
            Id = new MarketId(src.MarketId),
            Name = src.Name,
            Weighting = src.Weighting
        });
    }

    private IMarket MapFromApiMarketInformationDTO(ApiMarketInformationDTO src)
    {
        // A missing underlying type id becomes 0, and the value is converted by number, so the API
        // and domain enums must keep matching numeric values.
        var underlyingType = (DomainMarketUnderlyingType)(int)(src.MarketUnderlyingTypeId ?? 0);
        // Knockout data is used only when IsKnockout is also set; a market flagged as knockout
        // that has no data gets a null knockout.
        var knockout = src.IsKnockout && src.Knockout != null ? _mapper.Map<IMarketKnockout>(src.Knockout) : null;

        // Nullable scaling values fall back to 1, while the Original properties keep the raw null,
        // so consumers can tell an absent value from a real 1. QuantityDecimalPlaces counts the
        // places of IncrementSize, or of WebMinSize when that is null; for example, 0.010 gives 2.
        // IsSpotFX means an FX underlying with no expiry. When Prices is null, the price fields
        // stay null and the status summary is Unknown. Only the first corporate action is kept,
        // and null time lists become empty lists.
        return _marketFactory.Create(new Market
        {
            Id = new MarketId(src.MarketId),
            Name = src.Name,
            BetPer = src.BetPer ?? 1m,
            OriginalBetPer = src.BetPer,
            PointFactorDivisor = src.PointFactorDivisor,
            PriceDecimalPlaces = src.PriceDecimalPlaces,
            MarketUnderlyingType = underlyingType,
            MarketUnderlyingTypeName = src.MarketUnderlyingType,
            MarketSettingsType = (DomainMarketSettingsType)(int)src.MarketSettingsTypeId,
            Weighting = src.Weighting,
            WebMinSize = src.WebMinSize,
            MaxSize = src.MaxSize,
            MaxLongSize = src.MaxLongSize,
            MaxShortSize = src.MaxShortSize,
            QuantityConversionFactor = src.QuantityConversionFactor ?? 1m,
            OriginalQuantityConversionFactor = src.QuantityConversionFactor,
            TrailingStopConversionFactor = src.TrailingStopConversionFactor ?? 1m,
            OriginalTrailingStopConversionFactor = src.TrailingStopConversionFactor,
            QuantityDecimalPlaces = DecimalPlaces(src.IncrementSize ?? src.WebMinSize),
            ExpiryUtc = src.ExpiryUtc,
            MarketCurrencyId = src.MarketCurrencyId,
            GuaranteedOrderMinDistance = src.GuaranteedOrderMinDistance,
            GuaranteedMinDistanceUnits = src.GuaranteedOrderMinDistanceUnits ?? default,
            AllowGuaranteedOrders = src.AllowGuaranteedOrders,
            AllowRollover = src.AllowRollover,
            MinDistance = src.MinDistance,
            MinDistanceUnits = src.MinDistanceUnits,
            PriceTolerance = src.PriceTolerance,
            IsDMA = src.IsDMA ?? false,
            FractionalPipSuperscriptIndex = FractionalPipIndex(src.ConvertPriceToPipsMultiplier, src.PriceDecimalPlaces),
            MarketType = src.MarketTypeId ?? default,
            IsSpotFX = underlyingType == DomainMarketUnderlyingType.FX && src.ExpiryUtc == null,
            IsKnockout = src.IsKnockout,
            Knockout = knockout,
            ExchangeId = src.ExchangeId,
            ExchangeName = src.ExchangeName,
            KnockoutLevelDecimalPlaces = DecimalPlaces(src.Knockout?.KnockoutIncrement),
            IncrementSize = src.IncrementSize,
            BidPrice = src.Prices?.BidPrice,
            OfferPrice = src.Prices?.OfferPrice,
            IdentifierCode = src.Identifiers?.IdentifierCode,
            MarketState = src.Prices?.MarketState,
            MarketStatusSummary = src.Prices?.MarketState.GetMarketStatusSummary() ?? MarketStatusSummary.Unknown,
            TradingStartTimeUtc = src.TradingStartTimeUtc,
            TradingEndTimeUtc = src.TradingEndTimeUtc,
            CorporateActionId = src.CorporateActions?.FirstOrDefault()?.CorporateActionId,
            MarketPricingTimes = MapTradingDayTimes(src.MarketPricingTimes),
            MarketBreakTimes = MapTradingDayTimes(src.MarketBreakTimes)
        });
    }

    /// <summary>
    /// Each start and end DateTimeOffset becomes its UTC DateTime, and null stays null; a null list
    /// gives an empty list rather than null.
    /// </summary>
    private static IList<ITradingDayTimes> MapTradingDayTimes(IEnumerable<ApiTradingDayTimesDTO> times) =>
        times?.Select(t => (ITradingDayTimes)new TradingDayTimes(t.DayOfWeek, t.StartTimeUtc?.UtcDateTime, t.EndTimeUtc?.UtcDateTime)).ToList()
        ?? new List<ITradingDayTimes>();

    // The digits after the pip (the price's last digits beyond 10^n, n = log10 of the pips multiplier) are the fractional pip.
    private static int? FractionalPipIndex(int convertPriceToPipsMultiplier, int? priceDecimalPlaces)
    {
        // A zero or negative multiplier would make Log10 infinite or undefined, so it returns
        // null, as an unknown price precision does.
        if (convertPriceToPipsMultiplier <= 0 || priceDecimalPlaces is null)
        {
            return null;
        }

        // Rounding absorbs floating-point error. For example, multiplier 10000 gives 4, so 5 price
        // decimals give index 4, while 4 price decimals leave no fractional digit and give null.
        var pipDecimalPlaces = (int)Math.Round(Math.Log10(convertPriceToPipsMultiplier));
        return pipDecimalPlaces < priceDecimalPlaces ? pipDecimalPlaces : null;
    }

    /// <summary>
    /// Dividing by a one with many trailing zeros drops the value's trailing zeros, so the scale
    /// byte (bits 16 to 23 of the flags word from GetBits) counts only significant places: 0.0100
    /// gives 2, 5 gives 0, and null gives 0.
    /// </summary>
    private static int DecimalPlaces(decimal? value) =>
        value is null ? 0 : (decimal.GetBits(value.Value / 1.000000000000000000000000000000000m)[3] >> 16) & 0xFF;
}
