/*
 * Returns traded markets grouped by screen name, one ApiTradedMarketsDTO for each group.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response
{
    [DataContract]
    public class ApiListLatestTradedMarketsResponseDTO
    {
        [DataMember]
        public List<ApiTradedMarketsDTO> TradedMarkets { get; set; }
    }
}
