/*
 * Session id and client account id for a username lookup, sent as query parameters under their
 * aliases.
 */
using System.Runtime.Serialization;
using Refit;

namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Request
{
    [DataContract]
    public class ApiUsernameRequestDTO
    {
        [DataMember]
        [AliasAs("sessionId")]
        public string SessionId { get; set; }
        
        [DataMember]
        [AliasAs("clientAccountId")]
        public int ClientAccountId { get; set; }
    }
}
