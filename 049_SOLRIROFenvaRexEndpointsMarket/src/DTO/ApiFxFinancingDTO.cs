/*
 * Wraps the id of the currency that FX financing is charged in.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO
{
    [DataContract]
    public class ApiFxFinancingDTO
    {
        [DataMember]
        public int ChargeCurrencyId { get; set; }
    }
}
