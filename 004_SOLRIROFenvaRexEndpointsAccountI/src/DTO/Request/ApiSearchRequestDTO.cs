/*
 * Request parameters for a trader search. When passed to a Refit GET call, each property becomes a
 * query parameter under its alias. The nullable filters can be left unset. The plain int fields,
 * including MinimumNumberOfFollowers, always carry a value, which is 0 when not set.
 */
using System.Runtime.Serialization;
using Refit;

namespace SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Request
{
    public class ApiSearchRequestDTO
    {
        [DataMember]
        [AliasAs("pageNumber")]
        public int PageNumber { get; set; }
        
        [DataMember]
        [AliasAs("maxResults")]
        public int MaxResults { get; set; }
        
        [DataMember]
        [AliasAs("screenNameQuery")]
        public string ScreenNameQuery { get; set; }
        
        [DataMember]
        [AliasAs("activeSinceLessThanMonth")]
        public int? ActiveSinceLessThanMonth { get; set; }
        
        [DataMember]
        [AliasAs("excludeNonLiveUsers")]
        public bool? ExcludeNonLiveUsers { get; set; }

        [DataMember]
        [AliasAs("minimumAverageTradeLength")]
        public int? MinimumAverageTradeLength { get; set; }
        
        [DataMember]
        [AliasAs("minimumNumberOfFollowers")]
        public int MinimumNumberOfFollowers { get; set; }

        [DataMember]
        [AliasAs("lastTradedUnderlyingTypes")]
        public string LastTradedUnderlyingTypes { get; set; }
        
        [DataMember]
        [AliasAs("userId")]
        public int? UserId { get; set; }
    }
}
