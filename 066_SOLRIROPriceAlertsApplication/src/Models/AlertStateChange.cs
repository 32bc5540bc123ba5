/*
 * Carries one alert's full state as event data, including its market, trigger details, expiry and
 * notification method. It can be copied or handled as a snapshot. PriceAlert.UpdateState copies
 * its editable fields onto a live alert.
 */
using System;
using FenvaRex.Domain.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Domain.ChangesNotifications.Interfaces;
using FenvaRex.Domain.Enums;
using SOLRIRO.PriceAlerts.Application.Enums;

namespace SOLRIRO.PriceAlerts.Application.Models
{
    public class AlertStateChange : EventArgs, ICloneable<AlertStateChange>, ISnapshot
    {
        public int AlertId { get; set; }
        public MarketId MarketId { get; set; }
        public string MarketName { get; set; }
        public int ClientAccountId { get; set; }
        public decimal TriggeredPrice { get; set; }
        public DateTime? TriggeredDate { get; set; }
        public AlertState AlertState { get; set; }
        public DateTime CreateDate { get; set; }
        public AlertCriterion Criterion { get; set; }
        public Direction Direction { get; set; }
        public decimal FillRate { get; set; }
        public string EmailAddress { get; set; }
        public AlertExpiry Expiry { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public string Comment { get; set; }
        public AlertNotificationMethod NotificationMethod { get; set; }
        /// <summary>
        /// This is false for every instance of this type.
        /// </summary>
        public bool ShouldKeepSnapshotAlive => false;

        public AlertStateChange Clone()
        {
            // A shallow copy: value fields are duplicated, while reference-typed members such as
            // the strings are shared with the original.
            return (AlertStateChange)MemberwiseClone();
        }
    }
}
