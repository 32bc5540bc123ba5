/*
 * Wraps the alert list that both Get and GetAll return; the list is null until it is assigned or
 * deserialized.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.PriceAlert.DTO.Response
{
    [DataContract]
    public class PriceAlertResponseDTO
    {
        private List<AlertDTO> _priceAlerts;

        [DataMember]
        public List<AlertDTO> PriceAlerts
        { get { return _priceAlerts; } set { _priceAlerts = value; } }
    }
}
