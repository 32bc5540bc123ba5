/*
 * Order record that the orders subscription factory's callback takes. Direction, position method,
 * reason and status are stored as plain int or string values.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.DTO
{
    using System;
    using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

    public class OrderDTO
    {
        public bool AutoRollover { get; set; }
        public int ClientAccountId { get; set; }
        public int CurrencyId { get; set; }
        public string CurrencyISO { get; set; }
        public int Direction { get; set; }
        public DateTime LastChangedTime { get; set; }
        public int MarketId { get; set; }
        public decimal OpenPrice { get; set; }
        public int OrderId { get; set; }
        public DateTime OriginalLastChangedDateTime { get; set; }
        public decimal OriginalQuantity { get; set; }
        public int PositionMethodId { get; set; }
        public decimal Quantity { get; set; }
        public int ReasonId { get; set; }
        public string Status { get; set; }
        public int TradingAccountId { get; set; }
        /// <summary>
        /// The only enum-typed field; as with any C# enum, it can also hold values that are not
        /// among OrderType's members.
        /// </summary>
        public OrderType Type { get; set; }
    }
}
