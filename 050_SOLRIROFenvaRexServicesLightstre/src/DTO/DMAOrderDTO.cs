/*
 * Holds one DMA order update as typed values, with status, execution type, side, order type and
 * time in force expressed as enums from the DMA endpoints.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.DTO
{
    using System;
    using SOLRIRO.FenvaRex.Endpoints.DMA.Enums;

    public class DMAOrderDTO
    {
        public int TradingAccountId { get; set; }

        public string ClientOrderId { get; set; }

        public string OrderId { get; set; }

        public OrderStatus OrderStatus { get; set; }

        public ExecType ExecType { get; set; }

        public int OrderRejectReason { get; set; }

        public int MarketId { get; set; }

        public string Symbol { get; set; }

        public Direction BuySell { get; set; }

        public OrderType OrderType { get; set; }

        public decimal OrderQty { get; set; }

        /// <summary>
        /// Price and StopPrice are nullable, unlike LastPrice and AveragePrice, so an order without
        /// such a level holds null rather than zero.
        /// </summary>
        public decimal? Price { get; set; }

        public decimal? StopPrice { get; set; }

        public TimeInForce TimeInForce { get; set; }

        /// <summary>
        /// ExpireDateTime and ExpireTimeMs are separate nullable fields, and nothing here keeps
        /// them in step.
        /// </summary>
        public DateTime? ExpireDateTime { get; set; }

        public long? ExpireTimeMs { get; set; }

        public decimal LastQty { get; set; }

        public decimal LastPrice { get; set; }

        public decimal AveragePrice { get; set; }

        public decimal CumulativeQty { get; set; }

        public decimal LeavesQty { get; set; }

        public string Text { get; set; }

        public DateTime TransactionDateTime { get; set; }

        public int? StatusReasonId { get; set; }
    }
}
