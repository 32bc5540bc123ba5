using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Response
{
    [DataContract]
    public class ApiGetCommunityActionsResponseDTO
    {
        /// <summary>
        /// The Community Action list of DTO's
        /// </summary>
        [DataMember]
        public IList<ApiCommunityActionDTO> CommunityActions { get; set; }
    }
}
