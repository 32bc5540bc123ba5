/*
 * Describes one trading account: its ids, code, type, name and status, plus a derived active flag.
 * Status is sent as an enum name through Json.NET.
 */
namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO
{
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using SOLRIRO.FenvaRex.Endpoints.AccountInformation.Enums;

    [DataContract]
    public class TradingAccountDTO
    {
        [DataMember]
        public int ClientAccountId { get; set; }

        [DataMember]
        public int TradingAccountId { get; set; }

        [DataMember]
        public string TradingAccountCode { get; set; }

        /// <summary>
        /// StringEnumConverter makes Json.NET read and write the status as its enum name rather
        /// than its number, and the explicit Name fixes the contract member name.
        /// </summary>
        [DataMember(Name = "TradingAccountStatus")]
        [JsonConverter(typeof(StringEnumConverter))]
        public TradingAccountStatus TradingAccountStatus { get; set; }

        [DataMember]
        public string TradingAccountType { get; set; }

        [DataMember]
        public string TradingAccountName { get; set; }

        /// <summary>
        /// True only when status is Open; it has no DataMember, so under the data contract it is
        /// left out of serialization.
        /// </summary>
        public bool IsActive => TradingAccountStatus == TradingAccountStatus.Open;
    }
}
