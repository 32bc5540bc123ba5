/*
 * Options for the POST listing call: the client account, an optional list of watchlist ids to
 * narrow the result, and two flags asking for items and market details.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO.Request
{
    [DataContract]
    public class ListWatchlistRequestDTO
    {
        int _clientAccountId = 0;
        /// <summary>
        /// Starts null; the two flags below start false, so a caller must set them to ask for items
        /// or market information.
        /// </summary>
        List<int> _watchLists = null;
        bool _includeMarketInformation = false;
        bool _includeItems = false;

        [DataMember]
        public int ClientAccountId { get => _clientAccountId; set => _clientAccountId = value; }
        [DataMember]
        public List<int> WatchListIds { get => _watchLists; set => _watchLists = value; }
        [DataMember]
        public bool IncludeMarketInformation { get => _includeMarketInformation; set => _includeMarketInformation = value; }
        [DataMember]
        public bool IncludeItems { get => _includeItems; set => _includeItems = value; }
    }
}
