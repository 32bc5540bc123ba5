/*
 * Pairs a screen name with the ids of markets traded under it; the id list may be null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO
{
    [DataContract]
    public class ApiTradedMarketsDTO
    {
        [DataMember]
        public string ScreenName { get; set; }

        [DataMember]
        public List<int> MarketIds { get; set; }
    }
}
