/*
 * Lists how long an order stays working, each as a character code that StringEnumConverter writes
 * as its EnumMember string.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SOLRIRO.FenvaRex.Endpoints.DMA.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum TimeInForce
    {
        [EnumMember(Value = "0")]
        Day = '0',
        [EnumMember(Value = "1")]
        GoodTillCancelled = '1',
        /// <summary>
        /// Codes "2" and "5" have no member here.
        /// </summary>
        [EnumMember(Value = "3")]
        ImmediateOrCancel = '3',
        [EnumMember(Value = "4")]
        FillOrKill = '4',
        [EnumMember(Value = "6")]
        GoodTillDate = '6',
        [EnumMember(Value = "9")]
        Trade = '9',
    }
}
