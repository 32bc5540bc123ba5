/*
 * Extends the full market information contract with price rule and price source ids, market and
 * underlying currency codes, market-kind flags, banded spreads, a default margin factor and a last
 * trading time. It inherits every data member of ApiMarketInformationDTO, so both sets of members
 * travel together in one object.
 */
using System;
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO
{
    [DataContract]
    public class ApiMarketInformationExtendedDTO : ApiMarketInformationDTO
    {
        [DataMember]
        public int? PriceRuleSpecId { get; set; }

        [DataMember]
        public int? PriceSourceId { get; set; }

        [DataMember]
        public string MarketCurrencyCode { get; set; }

        [DataMember]
        public string UnderlyingCurrencyCode { get; set; }

        /// <summary>
        /// These flags are not nullable, so each reads false when its member is missing from input.
        /// </summary>
        [DataMember]
        public bool IsBinaryMarket { get; set; }

        [DataMember]
        public bool IsOptionsMarket { get; set; }

        [DataMember]
        public bool IsRollingCashMarket { get; set; }

        [DataMember]
        public bool IsDailyFundedTradeMarket { get; set; }

        [DataMember]
        public ApiBandedSpreadsDTO BandedSpreads { get; set; }

        [DataMember]
        public decimal? DefaultMarginFactor { get; set; }

        [DataMember]
        public DateTime? LastTradingUTC { get; set; }
    }
}
