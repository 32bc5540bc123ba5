using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Response
{
    [DataContract]
    public class ApiGetWallSubItemsResponseDTO
    {
        /// <summary>
        /// Get the Wall Items from the response
        /// </summary>
        [DataMember]
        public IList<ApiWallItemDTO> WallItems { get; set; }
    }
}
