/*
 * Wraps the list of client communication messages returned for an account and culture.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Response
{
    [DataContract]
    public class ApiClientCommunicationResponseDTO
    {
        [DataMember]
        public List<ClientCommunicationMessageDTO> ClientCommunicationMessages { get; set; }
    }
}
