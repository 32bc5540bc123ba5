using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Response
{
    [DataContract]
    public class ApiGetWallItemsForUsersResponseDTO
    {
        /// <summary>
        /// Get the list of Users and their associated Wall Items
        /// </summary>
        [DataMember]
        public IList<ApiWallItemsForUsersDTO> WallItemsForUsers { get; set; }
    }
}
