/*
 * One market entry of a watchlist: the watchlist it belongs to, the market id, and its position
 * among that watchlist's items.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO
{
    [DataContract]
    public class ApiClientAccountWatchlistItemDTO 
    {
        private int _watchlistId;
        private int _marketId;
        private int _displayOrder;

        [DataMember]
        public int WatchlistId { get => _watchlistId; set => _watchlistId = value; }
        [DataMember]
        public int MarketId { get => _marketId; set => _marketId = value; }
        [DataMember]
        public int DisplayOrder { get => _displayOrder; set => _displayOrder = value; }

    }
}
