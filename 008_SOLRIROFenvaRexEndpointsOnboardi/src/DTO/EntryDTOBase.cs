/*
 * Shared base for lookup entries: an integer Id and a Name, both serialized as data members.
 */
namespace SOLRIRO.FenvaRex.Endpoints.Onboarding.DTO
{
    using System.Runtime.Serialization;

    [DataContract]
    public class EntryDTOBase
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
