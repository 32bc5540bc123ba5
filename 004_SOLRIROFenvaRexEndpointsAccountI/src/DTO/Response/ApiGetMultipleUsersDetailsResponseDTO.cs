using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Response
{
    [DataContract]
    public class ApiGetMultipleUsersDetailsResponseDTO
    {
        /// <summary>
        /// Get the User Detail List of Dto's
        /// </summary>
        [DataMember]
        public IList<CiConnectUsersDetailDTO> CiConnectUsersDetails { get; set; }
    }
}
