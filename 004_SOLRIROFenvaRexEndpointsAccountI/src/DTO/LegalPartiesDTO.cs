/*
 * Holds one party's id, personal email, whether more email addresses exist, a unique reference and
 * whether PIIS is provided.
 */
namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO
{
    using System.Runtime.Serialization;

    public class LegalPartiesDTO
    {
        [DataMember]
        public int PartyId { get; set; }

        [DataMember]
        public string PersonalEmailAddress { get; set; }

        [DataMember]
        public bool HasMultipleEmailAddresses { get; set; }

        [DataMember]
        public int LegalPartyUniqueReference { get; set; }

        [DataMember]
        public bool IsPiisProvided { get; set; }
    }
}
