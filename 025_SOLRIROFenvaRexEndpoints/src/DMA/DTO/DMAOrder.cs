using System;
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.DMA.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.DMA.DTO {
    [DataContract]
    public class DMAOrder {
        [DataMember] public int TradingAccountId { set; private get; }
        [DataMember] public string ClientOrderId { set; private get; }
        [DataMember] public int MarketId { set; private get; }
        [DataMember (Name = "buySell")] public Direction Direction { set; private get; }
        [DataMember] public OrderType OrderType { set; private get; }
        [DataMember (Name = "orderQty")] public decimal Quantity { set; private get; }
        [DataMember] public decimal? Price { set; private get; }
        [DataMember] public decimal? StopPrice { set; private get; }
        [DataMember] public TimeInForce TimeInForce { set; private get; }
        [DataMember] public DateTime? ExpireDateTime { set; private get; }
        [DataMember] public long? ExpireTimeMs { set; private get; }
        [DataMember] public DateTime TransactionDateTime { set; private get; }
        [DataMember] public int? PositionMethodId { set; private get; }
    }
}
