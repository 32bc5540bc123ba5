using Refit;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Request
{
    [DataContract]
    public class ApiGetWallSubItemsRequestDTO
    {
        /// <summary>
        /// Screen name to view wall items for
        /// </summary>
        [DataMember]
        [AliasAs("screenName")]
        public string ScreenName { get; set; }

        /// <summary>
        /// Sub Item Id to recieve sub Items for
        /// </summary>
        [DataMember]
        [AliasAs("parentId")]
        public int ParentId { get; set; }

        /// <summary>
        /// The number of Sub items to return for the specified Sub Item Id
        /// </summary>
        [DataMember]
        [AliasAs("numberOfResults")]
        public int? NumberOfResults { get; set; }
    }
}
