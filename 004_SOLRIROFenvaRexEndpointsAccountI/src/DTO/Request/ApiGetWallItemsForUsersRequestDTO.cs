using Refit;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Request
{
    [DataContract]
    public class ApiGetWallItemsForUsersRequestDTO
    {
        /// <summary>
        /// Screen Name of User to Return Wall Items for
        /// </summary>
        [AliasAs("screenName")]
        [DataMember]
        public string ScreenName { get; set; }

        /// <summary>
        /// Number of Posts to Recieve
        /// </summary>
        [DataMember]
        [AliasAs("numberOfItems")]
        public int NumberOfItems { get; set; }

        /// <summary>
        /// Optional Id of the Post to recieve posts from
        /// </summary>
        [DataMember]
        [AliasAs("beforeWallItemId")]
        public int? BeforeWallItemId { get; set; }
    }
}
