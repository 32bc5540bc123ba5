/*
 * Requests market information for a set of market ids under a client account, with an optional
 * trading account.
 */
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO.Request
{
    [DataContract]
    public class ListMarketInformationRequestDTO
    {
        [DataMember]
        public int[] MarketIds { get; set; }

        [DataMember]
        public int? TradingAccountId { get; set; }

        [DataMember]
        public int ClientAccountId { get; set; }
    }
}
