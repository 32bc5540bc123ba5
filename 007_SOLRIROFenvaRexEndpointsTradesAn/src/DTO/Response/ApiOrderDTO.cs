/*
 * Holds one order as the broker returns it, for Newtonsoft.Json to fill from JSON. Because the
 * class carries DataContract, only members marked DataMember are read, under their own names
 * unless a Name is given. It links to nested objects for if-done orders and one-cancels-other
 * orders.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response
{
    [DataContract]
    public class ApiOrderDTO
    {
        [DataMember]
        public int OrderId { get; set; }

        [DataMember]
        public string Reference { get; set; }

        [DataMember]
        public string OrderReference { get; set; }

        [DataMember]
        public int MarketId { get; set; }

        /// <summary>
        /// Direction is written as its enum name rather than its number, and StringEnumConverter
        /// reads the name back.
        /// </summary>
        [DataMember]
        [JsonConverter(typeof(StringEnumConverter))]
        public Direction Direction { get; set; }

        [DataMember]
        public decimal Quantity { get; set; }

        [DataMember]
        public decimal OriginalQuantity { get; set; }

        /// <summary>
        /// Stays null when the key is missing or null, whereas non-nullable members such as
        /// Quantity stay 0.
        /// </summary>
        [DataMember]
        public decimal? Price { get; set; }

        [DataMember]
        public decimal? OriginalPrice { get; set; }

        [DataMember]
        public int TradingAccountId { get; set; }

        [DataMember]
        public int CurrencyId { get; set; }

        /// <summary>
        /// The JSON key is StatusId, so renaming the property does not change the mapping; TypeId
        /// below works the same way.
        /// </summary>
        [DataMember(Name = "StatusId")]
        public OrderStatus OrderStatus { get; set; }

        [DataMember(Name = "TypeId")]
        public OrderType OrderType { get; set; }

        [DataMember]
        public ApiIfDoneDTO[] IfDone { get; set; }

        [DataMember]
        public ApiStopLimitOrderDTO OcoOrder { get; set; }

        [DataMember]
        public bool AutoRollover { get; set; }

        [DataMember]
        public DateTime LastChangedDateTimeUTC { get; set; }

        [DataMember]
        public int AllocationProfileId { get; set; }

        [DataMember]
        public string AllocationProfileName { get; set; }

        [DataMember]
        public string Source { get; set; }

        [DataMember]
        public DateTime? ExecutedDateTimeUTC { get; set; }

        [DataMember]
        public int PositionMethodId { get; set; }

        [DataMember]
        public decimal? KnockOutLevel { get; set; }
    }
}
