/*
 * Lists order states as character-coded values that StringEnumConverter writes as the
 * one-character strings in their EnumMember attributes.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SOLRIRO.FenvaRex.Endpoints.DMA.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum OrderStatus
    {
        [EnumMember(Value = "0")]
        New = '0',
        [EnumMember(Value = "1")]
        PartiallyFilled = '1',
        [EnumMember(Value = "2")]
        Filled = '2',
        /// <summary>
        /// Codes such as "3" and "5" that ExecType defines are absent here, so only nine order
        /// states exist.
        /// </summary>
        [EnumMember(Value = "4")]
        Canceled = '4',
        [EnumMember(Value = "6")]
        PendingCancel = '6',
        [EnumMember(Value = "8")]
        Rejected = '8',
        [EnumMember(Value = "A")]
        PendingNew = 'A',
        [EnumMember(Value = "C")]
        Expired = 'C',
        [EnumMember(Value = "E")]
        PendingReplace = 'E',
    }
}
