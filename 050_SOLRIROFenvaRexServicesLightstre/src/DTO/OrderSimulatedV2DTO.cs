/*
 * Holds one simulated order update for a client account, with direction and status as enums and
 * every amount as a nullable decimal.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.DTO
{
    using System;
    using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

    public class OrderSimulatedV2DTO
    {
        public int MarketId { get; set; }

        public OrderDirectionType OrderDirectionId { get; set; }

        public decimal? Quantity { get; set; }

        public decimal? Commission { get; set; }

        public decimal? Tax { get; set; }

        /// <summary>
        /// RequestId and TransactionId are nullable Guids, so they stay null until set, while
        /// MarketId and ClientAccountId default to 0.
        /// </summary>
        public Guid? RequestId { get; set; }

        public int ClientAccountId { get; set; }

        public int OrderReasonId { get; set; }

        public string ReasonText { get; set; }

        public OrderStatus StatusId { get; set; }

        public Guid? TransactionId { get; set; }

        public decimal? TriggerPrice { get; set; }

        public decimal? TotalValue { get; set; }

        public decimal? OrderValue { get; set; }

        public decimal? FxConversion { get; set; }
    }
}
