/*
 * Maps buy and sell sides to character codes, written to JSON as the strings "1" and "2".
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SOLRIRO.FenvaRex.Endpoints.DMA.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum Direction
    {
        [EnumMember(Value = "1")]
        Buy = '1',
        [EnumMember(Value = "2")]
        Sell = '2',
    }
}
