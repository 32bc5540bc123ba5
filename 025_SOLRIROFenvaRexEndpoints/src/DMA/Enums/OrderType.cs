/*
 * Lists market, limit and stop-limit order types, each stored as a character code and serialised
 * as the matching one-character JSON string.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SOLRIRO.FenvaRex.Endpoints.DMA.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum OrderType
    {
        [EnumMember(Value = "1")]
        Market = '1',
        [EnumMember(Value = "2")]
        Limit = '2',
        [EnumMember(Value = "3")]
        StopLimit = '3',
    }
}
