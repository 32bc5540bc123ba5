/*
 * Holds one buy count and one sell count; sentiment data reuses it for each time window.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO
{
    [DataContract]
    public class ApiBuySellDTO
    {
        [DataMember]
        public int Buys{ get; set;}

        [DataMember]
        public int Sells { get; set;}
    }
}
