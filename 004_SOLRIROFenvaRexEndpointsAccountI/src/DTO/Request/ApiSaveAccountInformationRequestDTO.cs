/*
 * Serialized request body carrying a personal email address and a flag saying whether that address
 * is dirty.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Request
{
    [DataContract]
    public class ApiSaveAccountInformationRequestDTO
    {
        [DataMember]
        public string PersonalEmailAddress { get; set; }

        [DataMember]
        public bool PersonalEmailAddressIsDirty { get; set; }
    }
}
