/*
 * Price alert record that the price-alerts factory's callback takes. It holds the alert's settings
 * (criterion, direction, expiry, notification method), its trigger results and its AlertState.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.DTO
{
    using System;
    using SOLRIRO.FenvaRex.Endpoints.PriceAlert.Enums;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Enums;

    public class PriceAlertDTO
    {
        public int AlertId { get; set; }
        public int MarketId { get; set; }
        public AlertCriterion Criterion { get; set; }
        public AlertDirection Direction { get; set; }
        public decimal FillRate { get; set; }
        public string EmailAddress { get; set; }
        public AlertExpiry Expiry { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public string Comment { get; set; }
        public AlertNotification NotificationMethod { get; set; }
        public DateTime CreateDate { get; set; }
        public string MarketName { get; set; }
        public int ClientAccountId { get; set; }
        public decimal TriggeredPrice { get; set; }
        /// <summary>
        /// Nullable, whereas TriggeredPrice is not, so an alert with no trigger data has a null
        /// date but a price of 0.
        /// </summary>
        public DateTime? TriggeredDate { get; set; }
        public AlertState AlertState { get; set; }
    }
}
