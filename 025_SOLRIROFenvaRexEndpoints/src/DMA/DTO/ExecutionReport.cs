using System;
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.DMA.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.DMA.DTO {
    [DataContract]
    public class ExecutionReport {
        [DataMember] public int TradingAccountId { set; private get; }
        [DataMember] public string ClientOrderId { set; private get; }
        [DataMember] public string OrderId { set; private get; }
        [DataMember] public OrderStatus OrderStatus { set; private get; }
        [DataMember] public ExecType ExecType { set; private get; }
        [DataMember] public int OrderRejectReason { set; private get; }
        [DataMember] public int MarketId { set; private get; }
        [DataMember] public string Symbol { set; private get; }
        [DataMember (Name = "buySell")] public Direction Direction { set; private get; }
        [DataMember] public OrderType OrderType { set; private get; }
        [DataMember (Name = "orderQty")] public decimal OrderQuantity { set; private get; }
        [DataMember] public decimal? Price { set; private get; }
        [DataMember] public decimal? StopPrice { set; private get; }
        [DataMember] public TimeInForce TimeInForce { set; private get; }
        [DataMember] public DateTime? ExpireDateTime { set; private get; }
        [DataMember] public long? ExpireTimeMs { set; private get; }
        [DataMember (Name = "lastQty")] public decimal LastQuantity { set; private get; }
        [DataMember] public decimal LastPrice { set; private get; }
        [DataMember] public decimal AveragePrice { set; private get; }
        [DataMember (Name = "cumulativeQty")] public decimal CumulativeQuantity { set; private get; }
        [DataMember (Name = "leavesQty")] public decimal LeavesQuantity { set; private get; }
        [DataMember] public string Text { set; private get; }
        [DataMember] public int? PositionMethodId { set; private get; }
        [DataMember] public DateTime TransactionDateTime { set; private get; }
    }
}
