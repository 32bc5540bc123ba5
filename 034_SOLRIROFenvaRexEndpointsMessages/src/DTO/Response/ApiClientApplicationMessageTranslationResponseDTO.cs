/*
 * Returns translated messages as key/value entries in two lists of the same entry type, and both
 * lists are serialized as data members.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Response
{
    [DataContract]
    public class ApiClientApplicationMessageTranslationResponseDTO
    {
        [DataMember]
        public List<ApiClientApplicationMessageTranslationDTO> TranslationKeyValuePairs { get; set; }

        [DataMember]
        public List<ApiClientApplicationMessageTranslationDTO> ApiFlashMessageTranslationLookupDTOList { get; set; }
    }
}
