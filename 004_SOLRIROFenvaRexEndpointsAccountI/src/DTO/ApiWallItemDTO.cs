/*
 * Carries one wall post between the service and its callers: who posted it, on whose wall, the
 * text, an optional trade action, likes, a moderation flag and a count of replies. The type has no
 * logic; it only holds values for data-contract serialization.
 */
namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Because of DataContract, only members marked DataMember are serialized.
    /// </summary>
    [DataContract]
    public class ApiWallItemDTO
    {
        [DataMember]
        public int WallItemId { get; set; }

        /// <summary>
        /// Nullable, so a wall item can be sent without any parent id.
        /// </summary>
        [DataMember]
        public int? ParentWallItemId { get; set; }

        [DataMember]
        public string ScreenName { get; set; }

        [DataMember]
        public string FromUserScreenName { get; set; }

        [DataMember]
        public string FromUserAvatar { get; set; }

        [DataMember]
        public string CommentText { get; set; }

        [DataMember]
        public ApiTradeActionDTO TradeAction { get; set; }

        /// <summary>
        /// Each like is held as a string; the list may be null.
        /// </summary>
        [DataMember]
        public IList<string> UserLikes { get; set; }

        [DataMember]
        public bool FlaggedAsInappropriate { get; set; }

        [DataMember]
        public DateTime CreateDate { get; set; }

        /// <summary>
        /// A stored count; nothing in this class derives it from other members.
        /// </summary>
        [DataMember]
        public int NoOfSubComments { get; set; }
    }
}
