/*
 * Demo account reply carrying credentials, lead and cookie ids, a demo period held as text and a
 * decimal funding amount.
 */
namespace SOLRIRO.FenvaRex.Endpoints.Onboarding.DTO.Response
{
    using global::System.Runtime.Serialization;

    [DataContract]
    public class ApiDemoAccountResponseDTO
    {
        [DataMember]
        public string DemoPeriod { get; set; }

        [DataMember]
        public decimal FundingAmount { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string LeadID { get; set; }

        /// <summary>
        /// A string here, while the request sends CookieId as an int.
        /// </summary>
        [DataMember]
        public string CookieID { get; set; }
    }
}
