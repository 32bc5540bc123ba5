/*
 * Reports an order's state and its latest fill. The order, orders and cancel response types each
 * carry it. It repeats DMAOrder's order fields under the same serialized keys (buySell, orderQty)
 * and adds an OrderId, status, exec type, symbol, fill quantities and prices, and free text.
 */
using System;
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.DMA.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.DMA.DTO {
    [DataContract]
    public class ExecutionReport {
        [DataMember] public int TradingAccountId { get; set; }
        [DataMember] public string ClientOrderId { get; set; }
        [DataMember] public string OrderId { get; set; }
        [DataMember] public OrderStatus OrderStatus { get; set; }
        [DataMember] public ExecType ExecType { get; set; }
        /// <summary>
        /// A plain int rather than an enum or a nullable value, so a missing value reads as 0.
        /// </summary>
        [DataMember] public int OrderRejectReason { get; set; }
        [DataMember] public int MarketId { get; set; }
        [DataMember] public string Symbol { get; set; }
        [DataMember (Name = "buySell")] public Direction Direction { get; set; }
        [DataMember] public OrderType OrderType { get; set; }
        [DataMember (Name = "orderQty")] public decimal OrderQuantity { get; set; }
        [DataMember] public decimal? Price { get; set; }
        [DataMember] public decimal? StopPrice { get; set; }
        [DataMember] public TimeInForce TimeInForce { get; set; }
        [DataMember] public DateTime? ExpireDateTime { get; set; }
        [DataMember] public long? ExpireTimeMs { get; set; }
        /// <summary>
        /// Serialized as lastQty. Like LastPrice and AveragePrice, it is not nullable, so it reads
        /// 0 when the value is absent.
        /// </summary>
        [DataMember (Name = "lastQty")] public decimal LastQuantity { get; set; }
        [DataMember] public decimal LastPrice { get; set; }
        [DataMember] public decimal AveragePrice { get; set; }
        /// <summary>
        /// The keys cumulativeQty and leavesQty come from the DataMember names, not from the
        /// property names.
        /// </summary>
        [DataMember (Name = "cumulativeQty")] public decimal CumulativeQuantity { get; set; }
        [DataMember (Name = "leavesQty")] public decimal LeavesQuantity { get; set; }
        [DataMember] public string Text { get; set; }
        [DataMember] public int? PositionMethodId { get; set; }
        [DataMember] public DateTime TransactionDateTime { get; set; }
    }
}
