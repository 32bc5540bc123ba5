/*
 * Gives a brief market entry for search results: id, name and a weighting that may be absent.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO
{
    [DataContract]
    public class ApiMarketDTO
    {
        [DataMember]
        public int MarketId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int? Weighting { get; set; }
    }
}
