using System;
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.PriceAlert.DTO.Request
{
    [DataContract]
    public class SaveAlertRequestDTO
    {
        private int _clientAccountId;
        private int _alertId;
        private int _marketId;
        private AlertCriterion _criterion;
        private AlertDirection _direction;
        private decimal _fillRate;
        private string _emailAddress;
        private AlertExpiry _expiry;
        private DateTime? _expiryDate;
        private string _comment;
        private AlertNotification _notificationMethod;

        [DataMember]
        public int ClientAccountId
        {
            set { _clientAccountId = value; }
        }

        [DataMember]
        public int AlertId
        {
            set { _alertId = value; }
        }

        [DataMember]
        public int MarketId
        {
            set { _marketId = value; }
        }

        [DataMember]
        public AlertCriterion Criterion
        {
            set { _criterion = value; }
        }

        [DataMember]
        public AlertDirection Direction
        {
            set { _direction = value; }
        }

        [DataMember]
        public decimal FillRate
        {
            set { _fillRate = value; }
        }

        [DataMember]
        public string EmailAddress
        {
            set { _emailAddress = value; }
        }

        [DataMember]
        public AlertExpiry Expiry
        {
            set { _expiry = value; }
        }

        [DataMember]
        public DateTime? ExpiryDate
        {
            set { _expiryDate = value; }
        }

        [DataMember]
        public string Comment
        {
            set { _comment = value; }
        }

        [DataMember]
        public AlertNotification NotificationMethod
        {
            set { _notificationMethod = value; }
        }
    }
}
