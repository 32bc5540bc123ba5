/*
 * One end-of-day entry: a unit given as text and an amount that may be absent.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO
{
    [DataContract]
    public class MarketEodDTO
    {
        [DataMember]
        public string MarketEodUnit { get; set; }

        [DataMember]
        public int? MarketEodAmount { get; set; }
    }
}
