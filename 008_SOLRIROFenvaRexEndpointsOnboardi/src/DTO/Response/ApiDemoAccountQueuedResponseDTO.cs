/*
 * Queued reply holding a Location string and a Status string, both free-form text.
 */
namespace SOLRIRO.FenvaRex.Endpoints.Onboarding.DTO.Response
{
    using System.Runtime.Serialization;

    [DataContract]
    public class ApiDemoAccountQueuedResponseDTO
    {
        [DataMember]
        public string Location { get; set; }

        [DataMember]
        public string Status { get; set; }
    }
}
