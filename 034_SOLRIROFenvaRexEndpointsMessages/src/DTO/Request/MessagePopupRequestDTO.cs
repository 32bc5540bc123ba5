/*
 * Requests the message popup for one client account, with the language given as a string.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Request
{
    [DataContract]
    public class MessagePopupRequestDTO
    {
        [DataMember]
        public string Language { get; set; }

        [DataMember]
        public int ClientAccountId { get; set; }
    }
}
