/*
 * Base request for translations, naming the client application, culture and account operator; the
 * interest-key request inherits it.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Request
{
    [DataContract]
    public class TranslationRequestDTO
    {
        [DataMember]
        public int ClientApplicationId { get; set; }

        [DataMember]
        public int CultureId { get; set; }

        [DataMember]
        public int AccountOperatorId { get; set; }
    }
}
