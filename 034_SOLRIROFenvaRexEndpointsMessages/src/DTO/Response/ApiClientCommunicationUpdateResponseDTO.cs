/*
 * Reports only whether a client communication response update succeeded.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Response
{
    [DataContract]
    public class ApiClientCommunicationUpdateResponseDTO
    {
        [DataMember]
        public bool Success { get; set; }
    }
}
