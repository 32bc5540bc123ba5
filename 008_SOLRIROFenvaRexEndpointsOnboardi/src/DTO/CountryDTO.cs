namespace SOLRIRO.FenvaRex.Endpoints.Onboarding.DTO
{
    using System.Runtime.Serialization;

    [DataContract]
    public class CountryDTO
    {
        [DataMember]
        public string Code { set; private get; }

        [DataMember]
        public string Description { set; private get; }

        [DataMember]
        public int Id { set; private get; }
    }
}
