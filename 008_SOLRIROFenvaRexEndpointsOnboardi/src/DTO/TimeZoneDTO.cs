/*
 * Time zone entry with an id, a description and a UTC offset held as text, so the type does not
 * check the offset's format.
 */
namespace SOLRIRO.FenvaRex.Endpoints.Onboarding.DTO
{
    using System.Runtime.Serialization;

    [DataContract]
    public class TimeZoneDTO
    {
        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string UtcOffset { get; set; }

    }
}
