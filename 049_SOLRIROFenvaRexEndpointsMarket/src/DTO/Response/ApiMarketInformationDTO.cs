/*
 * Describes one market in full: identity and exchange, size and distance limits, trading and break
 * times, spreads, expiry and rollover, knockout and corporate-action details, current prices and
 * identifiers. Single-record responses wrap it, list responses hold many, the extended contract
 * derives from it and the save request sends a list of it back. Nullable members may be missing
 * from input; non-nullable ones then read as their type's default, such as 0 or false.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response
{
    [DataContract]
    public class ApiMarketInformationDTO
    {
        [DataMember]
        public int MarketId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int ExchangeId { get; set; }

        [DataMember]
        public string ExchangeName { get; set; }

        /// <summary>
        /// Nullable, so a missing type stays null rather than becoming the enum's zero value.
        /// </summary>
        [DataMember]
        public MarketType? MarketTypeId { get; set; }

        [DataMember]
        public decimal? MinDistance { get; set; }

        /// <summary>
        /// Not nullable, unlike GuaranteedOrderMinDistanceUnits, so a missing unit reads as
        /// (DistanceUnits)0; read it together with MinDistance.
        /// </summary>
        [DataMember]
        public DistanceUnits MinDistanceUnits { get; set; }

        [DataMember]
        public OptionType? OptionTypeId { get; set; }

        [DataMember]
        public decimal? StrikePrice { get; set; }

        [DataMember]
        public decimal? WebMinSize { get; set; }

        [DataMember]
        public decimal? MaxSize { get; set; }

        [DataMember]
        public string MarketSizesCurrencyCode { get; set; }

        [DataMember]
        public bool Market24H { get; set; }

        [DataMember]
        public int? PriceDecimalPlaces { get; set; }

        [DataMember]
        public int? DefaultQuoteLength { get; set; }

        [DataMember]
        public bool TradeOnWeb { get; set; }

        [DataMember]
        public bool LimitUp { get; set; }

        [DataMember]
        public bool LimitDown { get; set; }

        /// <summary>
        /// Each entry pairs a unit name with an optional amount; the list itself may be null.
        /// </summary>
        [DataMember]
        public List<MarketEodDTO> MarketEod { get; set; }

        [DataMember]
        public decimal? PriceTolerance { get; set; }

        /// <summary>
        /// Reads 0 when missing; nothing here rejects 0.
        /// </summary>
        [DataMember]
        public int ConvertPriceToPipsMultiplier { get; set; }

        [DataMember]
        public MarketSettingsType MarketSettingsTypeId { get; set; }

        [DataMember]
        public string MobileShortName { get; set; }

        [DataMember]
        public string CentralClearingType { get; set; }

        [DataMember]
        public string CentralClearingTypeDescription { get; set; }

        [DataMember]
        public int MarketCurrencyId { get; set; }

        [DataMember]
        public decimal? PhoneMinSize { get; set; }

        /// <summary>
        /// These nullable times are in UTC; MarketTimeZoneOffsetMinutes is a separate member and is
        /// not applied to them here.
        /// </summary>
        [DataMember]
        public DateTime? DailyFinancingAppliedAtUtc { get; set; }

        [DataMember]
        public DateTime? NextMarketEodTimeUtc { get; set; }

        [DataMember]
        public DateTime? TradingStartTimeUtc { get; set; }

        [DataMember]
        public DateTime? TradingEndTimeUtc { get; set; }

        /// <summary>
        /// Each entry gives a day of week with start and end times, each a UTC value plus offset
        /// minutes.
        /// </summary>
        [DataMember]
        public List<ApiTradingDayTimesDTO> MarketPricingTimes { get; set; }

        [DataMember]
        public List<ApiTradingDayTimesDTO> MarketBreakTimes { get; set; }

        /// <summary>
        /// Each spread carries its own units and optional time.
        /// </summary>
        [DataMember]
        public List<ApiMarketSpreadDTO> MarketSpreads { get; set; }

        [DataMember]
        public decimal? GuaranteedOrderMinDistance { get; set; }

        [DataMember]
        public DistanceUnits? GuaranteedOrderMinDistanceUnits { get; set; }

        [DataMember]
        public int MarketTimeZoneOffsetMinutes { get; set; }

        [DataMember]
        public decimal? QuantityConversionFactor { get; set; }

        [DataMember]
        public decimal? TrailingStopConversionFactor { get; set; }

        /// <summary>
        /// Reads 0 when missing and nothing here rejects 0, so any division by it must handle that
        /// case.
        /// </summary>
        [DataMember]
        public int PointFactorDivisor { get; set; }

        [DataMember]
        public decimal? BetPer { get; set; }

        /// <summary>
        /// The enum id and the text form are separate members; nothing here keeps them in step.
        /// </summary>
        [DataMember]
        public MarketUnderlyingType? MarketUnderlyingTypeId { get; set; }

        [DataMember]
        public string MarketUnderlyingType { get; set; }

        [DataMember]
        public bool AllowGuaranteedOrders { get; set; }

        [DataMember]
        public DateTime? ExpiryUtc { get; set; }

        [DataMember]
        public ApiStepMarginDTO StepMargin { get; set; }

        [DataMember]
        public DateTime? FutureRolloverUTC { get; set; }

        [DataMember]
        public bool AllowRollover { get; set; }

        [DataMember]
        public decimal? MaxLongSize { get; set; }

        [DataMember]
        public decimal? MaxShortSize { get; set; }

        /// <summary>
        /// The id and the text are separate members, both optional.
        /// </summary>
        [DataMember]
        public int? ExpiryBasisId { get; set; }

        [DataMember]
        public string ExpiryBasisText { get; set; }

        [DataMember]
        public int? Weighting { get; set; }

        [DataMember]
        public ApiFxFinancingDTO FxFinancing { get; set; }

        [DataMember]
        public string UnderlyingRicCode { get; set; }

        [DataMember]
        public string NewsUnderlyingOverrideType { get; set; }
    
        [DataMember]
        public string NewsUnderlyingOverrideCode { get; set; }

        /// <summary>
        /// A nullable bool, so null means not supplied, which is distinct from false.
        /// </summary>
        [DataMember]
        public bool? IsDMA { get; set; }

        [DataMember]
        public decimal? IncrementSize { get; set; }

        /// <summary>
        /// Separate from Knockout: the nested details may be null whatever this flag holds.
        /// </summary>
        [DataMember]
        public bool IsKnockout { get; set; }

        [DataMember]
        public ApiMarketKnockoutDTO Knockout { get; set; }

        /// <summary>
        /// An array rather than a List like the other collections here; null when absent.
        /// </summary>
        [DataMember]
        public ApiCorporateActionDTO[] CorporateActions { get; set; }

        /// <summary>
        /// Holds bid, offer and market state; the nested object may be null.
        /// </summary>
        [DataMember]
        public PricesDTO Prices { get; set; }

        [DataMember]
        public ApiMarketIdentifiersDTO Identifiers { get; set; }
    }
}
