using Refit;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Request
{
    [DataContract]
    public class ApiGetSocialActionsRequestDTO
    {
        /// <summary>
        /// Indicates the logged in state of the user
        /// </summary>
        [DataMember]
        [AliasAs("isAuthenticated")]
        public bool IsAuthenticated { get; set; }

        /// <summary>
        /// Number of Actions to return
        /// </summary>
        [DataMember]
        [AliasAs("numberOfCommunityActions")]
        public int numberOfCommunityActions { get; set; }

        /// <summary>
        /// Optional the sequence number as Id to begin return Community Actions from
        /// </summary>
        [DataMember]
        [AliasAs("beforeCommunityActionId")]
        public int? BeforeCommunityActionId { get; set; }
    }
}
