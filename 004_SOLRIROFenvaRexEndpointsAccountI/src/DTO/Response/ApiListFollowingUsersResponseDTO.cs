/*
 * Response wrapping a single ApiUserFollowedUsersDTO, not a collection, under the FollowedUsers
 * member.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Response
{
    [DataContract]
    public class ApiListFollowingUsersResponseDTO
    {
        [DataMember]
        public ApiUserFollowedUsersDTO FollowedUsers { get; set; }
    }
}
