/*
 * Country lookup entry with a code, a description and a numeric id, all serialized as data
 * members.
 */
namespace SOLRIRO.FenvaRex.Endpoints.Onboarding.DTO
{
    using System.Runtime.Serialization;

    [DataContract]
    public class CountryDTO
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public int Id { get; set; }
    }
}
