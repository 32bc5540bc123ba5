/*
 * A price alert as read back: every field of SaveAlertRequestDTO through inheritance, plus the
 * time it was created.
 */
using System;
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.PriceAlert.DTO
{
    [DataContract]
    public class AlertDTO : SaveAlertRequestDTO
    {
        private DateTime _createDate;

        [DataMember]
        public DateTime CreateDate { get { return _createDate; } set { _createDate = value; } }
    }
}
