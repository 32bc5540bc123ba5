/*
 * Asks for recently traded markets for the given screen names, limited to a number of results.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO.Request
{
    [DataContract]
    public class ListLatestTradedMarketsRequestDTO
    {
        [DataMember]
        public string[] ScreenNames { get; set; }

        [DataMember]
        public int NumberOfResults { get; set; }
    }
}
