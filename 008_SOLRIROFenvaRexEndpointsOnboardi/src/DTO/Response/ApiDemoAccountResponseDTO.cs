namespace SOLRIRO.FenvaRex.Endpoints.Onboarding.DTO.Response
{
    using global::System.Runtime.Serialization;

    [DataContract]
    public class ApiDemoAccountResponseDTO
    {
        [DataMember]
        public string DemoPeriod { set; private get; }

        [DataMember]
        public decimal FundingAmount { set; private get; }

        [DataMember]
        public string Password { set; private get; }

        [DataMember]
        public string UserName { set; private get; }

        [DataMember]
        public string LeadID { set; private get; }

        [DataMember]
        public string CookieID { set; private get; }
    }
}
