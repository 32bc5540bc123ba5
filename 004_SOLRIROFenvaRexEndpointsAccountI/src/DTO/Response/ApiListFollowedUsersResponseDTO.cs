/*
 * Response wrapping a list of followed-user entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Response
{
    [DataContract]
    public class ApiListFollowedUsersResponseDTO
    {
        /// <summary>
        /// A public field, not a property; DataMember still serializes it.
        /// </summary>
        [DataMember]
        public IList<ApiUserFollowersDTO> FollowingUsers;
    }
}
