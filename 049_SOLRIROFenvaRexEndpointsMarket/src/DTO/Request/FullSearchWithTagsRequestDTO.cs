/*
 * Request for a tag-filtered market search: query text, tag id, flags for matching on code or name
 * and for each product kind, an optional result cap and account ids. It repeats the members of
 * ListMarketSearchRequestDTO rather than deriving from it. Unlike SearchWithTagsRequestDTO it
 * makes TagId required and MaxResults nullable.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Market.DTO.Request
{
    [DataContract]
    public class FullSearchWithTagsRequestDTO
    {
        [DataMember]
        public string Query { get; set; }

        [DataMember]
        public int TagId { get; set; }

        [DataMember]
        public bool SearchByMarketCode { get; set; }

        [DataMember]
        public bool SearchByMarketName { get; set; }

        [DataMember]
        public bool SpreadProductType { get; set; }

        [DataMember]
        public bool CfdProductType { get; set; }

        [DataMember]
        public bool BinaryProductType { get; set; }

        [DataMember]
        public bool IncludeOptions { get; set; }

        [DataMember]
        public int? MaxResults { get; set; }

        [DataMember]
        public bool UseMobileShortName { get; set; }

        [DataMember]
        public int? TradingAccountId { get; set; }

        [DataMember]
        public int ClientAccountId { get; set; }
    }
}
