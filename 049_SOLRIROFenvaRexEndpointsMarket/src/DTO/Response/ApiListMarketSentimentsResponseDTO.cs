/*
 * Returns a list of market sentiment records, each carrying one market id.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response
{
    [DataContract]
    public class ApiListMarketSentimentsResponseDTO
    {
        [DataMember]
        public List<ApiMarketSentimentDTO> MarketSentiments { get; set; }
    }
}
