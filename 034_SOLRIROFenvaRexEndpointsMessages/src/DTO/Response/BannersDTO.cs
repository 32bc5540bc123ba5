/*
 * Wraps the list of banners returned for a culture and client account.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Response
{
    [DataContract]
    public class BannersDTO
    {
        [DataMember]
        public List<BannerDTO> Banners { get; set; }
    }
}
