namespace SOLRIRO.FenvaRex.Endpoints.Onboarding.DTO
{
    using System.Runtime.Serialization;

    [DataContract]
    public class EntryDTOBase
    {
        [DataMember]
        public int Id { set; private get; }

        [DataMember]
        public string Name { set; private get; }
    }
}
