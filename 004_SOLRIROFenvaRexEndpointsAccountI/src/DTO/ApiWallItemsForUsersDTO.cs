/*
 * Groups the wall items that belong to one screen name into a single serializable object.
 */
namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class ApiWallItemsForUsersDTO
    {
        [DataMember]
        public string ScreenName { get; set; }

        [DataMember]
        public IList<ApiWallItemDTO> WallItemsForUser { get; set; }
    }
}
