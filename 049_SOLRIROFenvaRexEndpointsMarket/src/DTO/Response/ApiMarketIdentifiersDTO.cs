/*
 * Holds a market's external identifiers as strings: a general identifier code, an ISIN and a
 * SEDOL. Any of the three may be null.
 */
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.Market.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response
{
    [DataContract]
    public class ApiMarketIdentifiersDTO
    {
        [DataMember]
        public string IdentifierCode { get; set; }

        [DataMember]
        public string Isin { get; set; }

        [DataMember]
        public string Sedol { get; set; }
    }
}
