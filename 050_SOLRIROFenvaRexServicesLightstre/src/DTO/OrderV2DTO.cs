/*
 * Holds one order update for a client account: market, direction, order type, quantity and
 * trigger, expiry, status, charges and identifiers, using enums from the trades-and-orders
 * endpoints.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.DTO
{
    using System;
    using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

    public class OrderV2DTO
    {
        public int MarketId { get; set; }

        public string MarketName { get; set; }

        public OrderDirectionType OrderDirectionId { get; set; }

        public OrderV2Type OrderTypeId { get; set; }

        public decimal? Quantity { get; set; }

        public decimal? TriggerPrice { get; set; }

        public ExecutionPolicyType ExecutionPolicyType { get; set; }

        /// <summary>
        /// OrderExpiryId, ExpiryDateTimeUtc and RfqExpiryTime are all nullable, so an order may
        /// carry any, all or none of these expiry values.
        /// </summary>
        public OrderExpiryType? OrderExpiryId { get; set; }

        public DateTime? ExpiryDateTimeUtc { get; set; }

        public TimeSpan? RfqExpiryTime { get; set; }

        /// <summary>
        /// OrderId is a long while MarketId and ClientAccountId are ints.
        /// </summary>
        public long OrderId { get; set; }

        public OrderStatus StatusId { get; set; }

        public int CurrencyId { get; set; }

        public decimal? OriginalQuantity { get; set; }

        public Guid? RequestId { get; set; }

        public int ClientAccountId { get; set; }

        public decimal? Tax { get; set; }

        public decimal? Commission { get; set; }

        public string ReasonText { get; set; }

        public int OrderReasonId { get; set; }

        public decimal? FxConversionCharge { get; set; }

        public Guid? TransactionId { get; set; }

        public decimal? FillLevel { get; set; }

        /// <summary>
        /// Version and LastChangedDateTimeUtc are not nullable, so an update that never sets them
        /// holds 0 and DateTime.MinValue rather than null.
        /// </summary>
        public int Version { get; set; }

        public ExecutionVenueRequestType RequestTypeId { get; set; }

        public decimal? TotalValue { get; set; }

        public decimal? OrderValue { get; set; }

        public DateTime LastChangedDateTimeUtc { get; set; }
    }
}
