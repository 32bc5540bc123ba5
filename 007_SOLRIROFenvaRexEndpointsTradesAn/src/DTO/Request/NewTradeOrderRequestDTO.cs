/*
 * Carries a new trade order request: market, direction, quantity, trading account, rollover flag,
 * position method, reference and if-done orders, with no validation.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request
{
    [DataContract]
    public class NewTradeOrderRequestDTO
    {
        [DataMember] public int MarketId { get; set; }

        /// <summary>
        /// Written by member name through StringEnumConverter under Json.NET, the same as in the
        /// stop-limit request.
        /// </summary>
        [DataMember]
        [JsonConverter(typeof(StringEnumConverter))]
        public Direction Direction { get; set; }

        [DataMember] public decimal Quantity { get; set; }
        [DataMember] public int TradingAccountId { get; set; }
        [DataMember] public bool AutoRollover { get; set; }
        [DataMember] public int PositionMethodId { get; set; }
        [DataMember] public string Reference { get; set; }
        [DataMember] public ApiIfDoneDTO[] IfDone { get; set; }
    }
}
