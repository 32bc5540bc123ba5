namespace SOLRIRO.FenvaRex.Endpoints.Onboarding.DTO.Response
{
    using System.Runtime.Serialization;

    [DataContract]
    public class ApiDemoAccountQueuedResponseDTO
    {
        [DataMember]
        public string Location { set; private get; }

        [DataMember]
        public string Status { set; private get; }
    }
}
