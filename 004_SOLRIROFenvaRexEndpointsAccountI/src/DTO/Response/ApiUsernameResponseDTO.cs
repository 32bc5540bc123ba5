using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Response
{
    [DataContract]
    public class ApiUsernameResponseDTO
    {
        /// <summary>
        /// Gets or sets the trading account code for the requested username
        /// </summary>
        [DataMember]
        public string TradingAccountCode { get; set; }

        /// <summary>
        /// Gets or sets username of the requested trading account
        /// </summary>
        [DataMember]
        public string Username { get; set; }
    }
}
