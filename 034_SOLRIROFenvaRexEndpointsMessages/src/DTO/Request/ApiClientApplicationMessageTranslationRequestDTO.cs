/*
 * Extends the translation request with a list of wanted translation keys, and inherits the
 * application, culture and operator ids.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Request
{
    [DataContract]
    public class ApiClientApplicationMessageTranslationRequestDTO : TranslationRequestDTO
    {
        [DataMember]
        public List<string> InterestedTranslationKeys { get; set; }
    }
}
