/*
 * Holds one price alert for Save as backing fields behind [DataMember] properties, and AlertDTO
 * inherits all of them for alerts read back. No setter checks a value or ties one field to
 * another, so values are sent exactly as set.
 */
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
        /// <summary>
        /// Each of the four alert enums starts at 1, so a field left unset holds 0, a value none of
        /// them names.
        /// </summary>
        private AlertCriterion _criterion;
        private AlertDirection _direction;
        /// <summary>
        /// Declared as decimal, so a rate such as 1.23456 keeps its exact decimal digits instead of
        /// a binary approximation.
        /// </summary>
        private decimal _fillRate;
        private string _emailAddress;
        private AlertExpiry _expiry;
        /// <summary>
        /// Nullable, so a missing date is null and can't be confused with any real DateTime.
        /// </summary>
        private DateTime? _expiryDate;
        private string _comment;
        private AlertNotification _notificationMethod;

        [DataMember]
        public int ClientAccountId
        { get { return _clientAccountId; } set { _clientAccountId = value; } }

        [DataMember]
        public int AlertId
        { get { return _alertId; } set { _alertId = value; } }

        [DataMember]
        public int MarketId
        { get { return _marketId; } set { _marketId = value; } }

        [DataMember]
        public AlertCriterion Criterion
        { get { return _criterion; } set { _criterion = value; } }

        [DataMember]
        public AlertDirection Direction
        { get { return _direction; } set { _direction = value; } }

        [DataMember]
        public decimal FillRate
        { get { return _fillRate; } set { _fillRate = value; } }

        [DataMember]
        public string EmailAddress
        { get { return _emailAddress; } set { _emailAddress = value; } }

        [DataMember]
        public AlertExpiry Expiry
        { get { return _expiry; } set { _expiry = value; } }

        [DataMember]
        public DateTime? ExpiryDate
        { get { return _expiryDate; } set { _expiryDate = value; } }

        [DataMember]
        public string Comment
        { get { return _comment; } set { _comment = value; } }

        [DataMember]
        public AlertNotification NotificationMethod
        { get { return _notificationMethod; } set { _notificationMethod = value; } }
    }
}
