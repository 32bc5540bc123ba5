/*
 * Carries one translated message as a key and its text, serialized through DataContract member
 * attributes.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Messages.DTO
{
    [DataContract]
    public class ApiClientApplicationMessageTranslationDTO
    {
        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
