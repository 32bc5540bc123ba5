/*
 * Describes one order for data-contract serialization; DMAOrderRequestDTO carries it as its Order
 * property.
 */
using System;
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.DMA.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.DMA.DTO {
    [DataContract]
    public class DMAOrder {
        [DataMember] public int TradingAccountId { get; set; }
        [DataMember] public string ClientOrderId { get; set; }
        [DataMember] public int MarketId { get; set; }
        /// <summary>
        /// The DataMember Name sets the serialized key to buySell, so renaming this property leaves
        /// the key unchanged. Quantity works the same way under orderQty.
        /// </summary>
        [DataMember (Name = "buySell")] public Direction Direction { get; set; }
        [DataMember] public OrderType OrderType { get; set; }
        [DataMember (Name = "orderQty")] public decimal Quantity { get; set; }
        /// <summary>
        /// Nullable, so the price can be left unset. StopPrice and both expiry fields follow the
        /// same rule.
        /// </summary>
        [DataMember] public decimal? Price { get; set; }
        [DataMember] public decimal? StopPrice { get; set; }
        [DataMember] public TimeInForce TimeInForce { get; set; }
        [DataMember] public DateTime? ExpireDateTime { get; set; }
        [DataMember] public long? ExpireTimeMs { get; set; }
        [DataMember] public DateTime TransactionDateTime { get; set; }
        [DataMember] public int? PositionMethodId { get; set; }
    }
}
