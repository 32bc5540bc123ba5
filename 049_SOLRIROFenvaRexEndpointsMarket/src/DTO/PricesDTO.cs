/*
 * A bid price and an offer price with the market's state; all three are non-nullable, so a missing
 * member reads as its default.
 */
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO
{
    [DataContract]
    public class PricesDTO
    {
        [DataMember]
        public decimal BidPrice { get; set; }

        [DataMember]
        public decimal OfferPrice { get; set; }

        [DataMember]
        public MarketState MarketState { get; set; }
    }
}
