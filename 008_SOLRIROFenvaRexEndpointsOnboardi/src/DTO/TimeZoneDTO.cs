namespace SOLRIRO.FenvaRex.Endpoints.Onboarding.DTO
{
    using System.Runtime.Serialization;

    [DataContract]
    public class TimeZoneDTO
    {
        [DataMember]
        public string Description { set; private get; }

        [DataMember]
        public int Id { set; private get; }

        [DataMember]
        public string UtcOffset { set; private get; }

    }
}
