/*
 * Holds the AlertId that Save returns, the only field of its response.
 */
using System.Runtime.Serialization;
namespace SOLRIRO.FenvaRex.Endpoints.PriceAlert.DTO.Response
{
    [DataContract]
    public class SaveAlertResponseDTO
    {
        private int _alertId;

        [DataMember]
        public int AlertId
        { get { return _alertId; } set { _alertId = value; } }
    }
}
