/*
 * Lists execution report types as character-coded values, read from and written to JSON as the
 * one-character strings in each EnumMember attribute.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using SOLRIRO.FenvaRex.Common.JsonConverters;

namespace SOLRIRO.FenvaRex.Endpoints.DMA.Enums
{
    /// <summary>
    /// Unlike the other DMA enums, this one uses SafeStringEnumConverter and passes it Unknown, the
    /// only member without an EnumMember value.
    /// </summary>
    [JsonConverter(typeof(SafeStringEnumConverter), ExecType.Unknown)]
    public enum ExecType
    {
        /// <summary>
        /// -1 cannot collide with a real code, since every other member's value is a character code
        /// from 48 ('0') to 73 ('I').
        /// </summary>
        Unknown = -1,
        [EnumMember(Value = "0")]
        New = '0',
        [EnumMember(Value = "1")]
        PartiallyFill = '1',
        [EnumMember(Value = "2")]
        Filled = '2',
        [EnumMember(Value = "3")]
        DoneForDay = '3',
        [EnumMember(Value = "4")]
        Canceled = '4',
        [EnumMember(Value = "5")]
        Replace = '5',
        [EnumMember(Value = "6")]
        PendingCancel = '6',
        [EnumMember(Value = "7")]
        Stopped = '7',
        [EnumMember(Value = "8")]
        Rejected = '8',
        [EnumMember(Value = "9")]
        Suspended = '9',
        [EnumMember(Value = "A")]
        PendingNew = 'A',
        [EnumMember(Value = "B")]
        Calculated = 'B',
        [EnumMember(Value = "C")]
        Expired = 'C',
        [EnumMember(Value = "D")]
        Restated = 'D',
        [EnumMember(Value = "E")]
        PendingReplace = 'E',
        [EnumMember(Value = "F")]
        Trade = 'F',
        [EnumMember(Value = "G")]
        TradeCorrect = 'G',
        [EnumMember(Value = "H")]
        TradeCancel = 'H',
        [EnumMember(Value = "I")]
        RequestForStatus = 'I',
    }
}
