/*
 * Holds one client communication message as it is serialized, with its text, an image URI, a
 * priority and a mandatory flag.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Messages.DTO
{
    [DataContract]
    public class ClientCommunicationMessageDTO
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public int Priority { get; set; }
        [DataMember]
        public string Headline { get; set; }
        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public string ImageUri { get; set; }
        [DataMember]
        public bool IsMandatory { get; set; }
    }
}
