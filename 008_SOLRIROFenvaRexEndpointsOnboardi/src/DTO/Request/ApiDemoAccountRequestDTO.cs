/*
 * Carries the fields sent to request a demo account: contact and identity details, lookup ids,
 * credentials, marketing tracking values and contact preferences. Every property is a data member,
 * so the serializer writes all of them. Value-type members that are never set go out as their
 * defaults rather than being left out.
 */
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
        public string Email { get; set; }
        
        /// <summary>
        /// Nullable, so null means no source was given. CountryId below is not nullable and reads 0
        /// when unset.
        /// </summary>
        [DataMember]
        public int? ApplicationSourceCode { get; set; }
        
        [DataMember]
        public int CountryId { get; set; }

        [DataMember]
        public string City { get; set; }

        /// <summary>
        /// This id and the next three are nullable, so a value that was never chosen stays null
        /// instead of becoming 0.
        /// </summary>
        [DataMember]
        public int? TitleId { get; set; }

        [DataMember]
        public int? CurrencyId { get; set; }

        [DataMember]
        public int? CultureId { get; set; }
        
        [DataMember]
        public int? TimeZoneId { get; set; }

        [DataMember]
        public DateTime? DateOfBirth { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName{ get; set; }

        [DataMember]
        public string HomeTelephone{ get; set; }

        [DataMember]
        public string MobileTelephone{ get; set; }

        /// <summary>
        /// Plain integers here, unlike ApplicationSourceDTO.Products, which holds full ProductDTO
        /// entries.
        /// </summary>
        [DataMember]
        public IList<int> Products { get; set; }

        [DataMember]
        public DeviceType DeviceType { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string IPAddress { get; set; }

        [DataMember]
        public string IBCode { get; set; }

        /// <summary>
        /// This member and the other object-typed members accept any value. What gets serialized
        /// depends on the runtime type assigned, not on a declared type.
        /// </summary>
        [DataMember]
        public object MediaChannelId { get; set; }

        [DataMember]
        public object MediaSourceId { get; set; }

        [DataMember]
        public object TxtWebSourceRef { get; set; }

        [DataMember]
        public object TxtSearchTerm { get; set; }

        [DataMember]
        public object TxtWebSourceUrl { get; set; }

        [DataMember]
        public object ChatId { get; set; }

        [DataMember]
        public string SiteCoreCmsId { get; set; }

        /// <summary>
        /// A plain int, so an unset cookie id serializes as 0. The response carries CookieID as a
        /// string.
        /// </summary>
        [DataMember]
        public int CookieId { get; set; }

        [DataMember]
        public object KanaFirstName { get; set; }

        [DataMember]
        public object KanaLastName { get; set; }

        [DataMember]
        public object RomanizedFirstName { get; set; }

        [DataMember]
        public object RomanizedLastName { get; set; }

        [DataMember]
        public object SFGoogleGuid { get; set; }

        [DataMember]
        public object HowDidYouHearAboutUs { get; set; }

        [DataMember]
        public object MarginFactor { get; set; }

        [DataMember]
        public object AffiliateBTag { get; set; }

        /// <summary>
        /// The four contact flags default to false, so a sender must set each one it wants to be
        /// true.
        /// </summary>
        [DataMember]
        public bool IsContactableViaEmail { get; set; }

        [DataMember]
        public bool IsContactableViaPhone { get; set; }

        [DataMember]
        public bool IsContactableViaSMS { get; set; }

        [DataMember]
        public bool IsContactableViaPost { get; set; }
    }
}
