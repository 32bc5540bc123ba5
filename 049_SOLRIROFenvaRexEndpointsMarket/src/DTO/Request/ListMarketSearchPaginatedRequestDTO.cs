/*
 * Adds paging and ordering to the base market search request.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO.Request
{
    [DataContract]
    public class ListMarketSearchPaginatedRequestDTO : ListMarketSearchRequestDTO
    {
        [DataMember]
        public int Page { get; set; }

        [DataMember]
        public string OrderBy { get; set; }

        [DataMember]
        public bool AscendingOrder { get; set; }

        /// <summary>
        /// The default of 10 applies when an instance is built in code and the caller leaves
        /// PageSize unset.
        /// </summary>
        [DataMember]
        public int PageSize { get; set; } = 10;
    }
}
