namespace SOLRIRO.FenvaRex.Endpoints.Onboarding.DTO.Request
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Runtime.Serialization;
    using DTO;

    [DataContract]
    public class ApiDemoAccountRequestDTO
    {
        [DataMember]
        public string Email { set; private get; }
        
        [DataMember]
        public int? ApplicationSourceCode { set; private get; }
        
        [DataMember]
        public int CountryId { set; private get; }

        [DataMember]
        public string City { set; private get; }

        [DataMember]
        public int? TitleId { set; private get; }

        [DataMember]
        public int? CurrencyId { set; private get; }

        [DataMember]
        public int? CultureId { set; private get; }
        
        [DataMember]
        public int? TimeZoneId { set; private get; }

        [DataMember]
        public DateTime? DateOfBirth { set; private get; }

        [DataMember]
        public string FirstName { set; private get; }

        [DataMember]
        public string LastName{ set; private get; }

        [DataMember]
        public string HomeTelephone{ set; private get; }

        [DataMember]
        public string MobileTelephone{ set; private get; }

        [DataMember]
        public IList<int> Products { set; private get; }

        [DataMember]
        public DeviceType DeviceType { set; private get; }

        [DataMember]
        public string UserName { set; private get; }

        [DataMember]
        public string Password { set; private get; }

        [DataMember]
        public string IPAddress { set; private get; }

        [DataMember]
        public string IBCode { set; private get; }

        [DataMember]
        public object MediaChannelId { set; private get; }

        [DataMember]
        public object MediaSourceId { set; private get; }

        [DataMember]
        public object TxtWebSourceRef { set; private get; }

        [DataMember]
        public object TxtSearchTerm { set; private get; }

        [DataMember]
        public object TxtWebSourceUrl { set; private get; }

        [DataMember]
        public object ChatId { set; private get; }

        [DataMember]
        public string SiteCoreCmsId { set; private get; }

        [DataMember]
        public int CookieId { set; private get; }

        [DataMember]
        public object KanaFirstName { set; private get; }

        [DataMember]
        public object KanaLastName { set; private get; }

        [DataMember]
        public object RomanizedFirstName { set; private get; }

        [DataMember]
        public object RomanizedLastName { set; private get; }

        [DataMember]
        public object SFGoogleGuid { set; private get; }

        [DataMember]
        public object HowDidYouHearAboutUs { set; private get; }

        [DataMember]
        public object MarginFactor { set; private get; }

        [DataMember]
        public object AffiliateBTag { set; private get; }

        [DataMember]
        public bool IsContactableViaEmail { set; private get; }

        [DataMember]
        public bool IsContactableViaPhone { set; private get; }

        [DataMember]
        public bool IsContactableViaSMS { set; private get; }

        [DataMember]
        public bool IsContactableViaPost { set; private get; }
    }
}
