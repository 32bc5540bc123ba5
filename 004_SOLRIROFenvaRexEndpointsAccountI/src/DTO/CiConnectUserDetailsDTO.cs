/*
 * Bundles a user's profile, dynamic trading profile, trading accounts and record dates into one
 * serializable object.
 */
namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class CiConnectUserDetailsDTO
    {
        [DataMember]
        public UserProfileDTO UserProfile { get; set; }

        /// <summary>
        /// The property shares its type's name, so its default serialized member name keeps the DTO
        /// suffix, unlike UserProfile.
        /// </summary>
        [DataMember]
        public UserDynamicProfileDTO UserDynamicProfileDTO { get; set; }

        [DataMember]
        public IList<ApiUserTradingAccountDTO> UserTradingAccounts { get; set; }

        [DataMember]
        public DateTime CreateDate { get; set; }

        [DataMember]
        public DateTime LastChangedDate { get; set; }
    }
}
