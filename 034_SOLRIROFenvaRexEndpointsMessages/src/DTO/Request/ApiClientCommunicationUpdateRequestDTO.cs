/*
 * Carries a client's response to one communication message, which is identified by account id and
 * message id.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Request
{
    [DataContract]
    public class ApiClientCommunicationUpdateRequestDTO
    {
        [DataMember]
        public int ClientAccountId { get; set; }

        [DataMember]
        public int ClientCommunicationId { get; set; }

        /// <summary>
        /// Nullable, so a response may leave acceptance unset.
        /// </summary>
        [DataMember]
        public bool? Accepted { get; set; }

        [DataMember]
        public string OtherResponse { get; set; }
    }
}
