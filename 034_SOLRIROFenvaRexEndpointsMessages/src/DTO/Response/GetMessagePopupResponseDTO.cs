/*
 * Returns popup message text and a flag for whether the client's approval should be requested.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Response
{
    [DataContract]
    public class GetMessagePopupResponseDTO
    {
        [DataMember]
        public bool AskForClientApproval { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
