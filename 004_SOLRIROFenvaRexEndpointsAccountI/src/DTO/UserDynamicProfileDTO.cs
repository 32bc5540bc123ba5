/*
 * Holds a user's changing trading activity: average trade length, last trade time, direction and
 * market, and follow counts.
 */
namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class UserDynamicProfileDTO
    {
        /// <summary>
        /// Nullable, so the value can be absent rather than zero.
        /// </summary>
        [DataMember]
        public int? AverageTradeLength { get; set; }

        /// <summary>
        /// Not nullable; if never set it stays DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime LastTradeDateTimeUTC { get; set; }

        [DataMember]
        public string LastTradeDirection { get; set; }

        [DataMember]
        public int LastTradedMarketId { get; set; }

        [DataMember]
        public string LastTradedMarketName { get; set; }

        [DataMember]
        public string LastTradedUnderlyingType { get; set; }

        /// <summary>
        /// Nullable unlike NumberFollowing, which reads as 0 when absent.
        /// </summary>
        [DataMember]
        public int? NumberFollowed { get; set; }

        [DataMember]
        public int NumberFollowing { get; set; }
    }
}
