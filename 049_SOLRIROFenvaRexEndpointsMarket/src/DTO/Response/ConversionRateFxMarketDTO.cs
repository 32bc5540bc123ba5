/*
 * Links a from-currency and a to-currency to the market that converts between them, with bid and
 * offer rates that may be absent.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response
{
    [DataContract]
    public class ConversionRateFxMarketDTO
    {
        [DataMember]
        public int FromCurrencyId { get; set; }

        [DataMember]
        public int ToCurrencyId { get; set; }

        [DataMember]
        public int MarketId { get; set; }

        [DataMember]
        public decimal? Bid { get; set; }

        [DataMember]
        public decimal? Offer { get; set; }
    }
}
