/*
 * Serializable user profile holding account identity, social details, trading background and
 * strategy preferences.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO
{
    [DataContract]
    public class UserProfileDTO
    {
        [DataMember]
        public int ClientAccountId { get; set; }

        [DataMember]
        public string FacebookId { get; set; }

        [DataMember]
        public string ScreenName { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public bool AllowApp { get; set; }

        [DataMember]
        public string Avatar { get; set; }

        /// <summary>
        /// Typed as object, so callers must check the runtime type before using the value.
        /// </summary>
        [DataMember]
        public object PointsSpent { get; set; }

        /// <summary>
        /// Also object-typed, unlike the string TradingExperience below; check its runtime type.
        /// </summary>
        [DataMember]
        public object TradingExperienceInYears { get; set; }

        [DataMember]
        public string TradingExperience { get; set; }

        [DataMember]
        public string Biography { get; set; }

        [DataMember]
        public int RiskAppetiteId { get; set; }

        /// <summary>
        /// Ids only; the lists stay null when a payload omits them.
        /// </summary>
        [DataMember]
        public IList<int> TradingStrategyIds { get; set; }

        [DataMember]
        public IList<int> RiskLimitingStrategyIds { get; set; }

        /// <summary>
        /// Object-typed rather than DateTime; check the runtime type before treating it as a date.
        /// </summary>
        [DataMember]
        public object LastLoginDate { get; set; }

        [DataMember]
        public bool IsDemo { get; set; }

        [DataMember]
        public int CultureId { get; set; }
    }
}
