/*
 * Describes one watchlist of a client account as a data contract: its id, description, display
 * position and the market items it holds. It goes out inside a save request and comes back, in
 * arrays, in list responses.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO
{
    [DataContract]
    public class ApiClientAccountWatchlistDTO
    {
        private int _watchlistId;
        private string _watchlistDescription;
        private int _displayOrder;
        private ApiClientAccountWatchlistItemDTO[] _items;

        public ApiClientAccountWatchlistDTO()
        {
        }

        /// <summary>
        /// Copies field by field; the items array reference is shared, so editing an element
        /// through the copy also changes the source.
        /// </summary>
        public ApiClientAccountWatchlistDTO(ApiClientAccountWatchlistDTO source)
        {
            _watchlistId = source._watchlistId;
            _watchlistDescription = source._watchlistDescription;
            _displayOrder = source._displayOrder;
            _items = source._items;
        }

        [DataMember]
        public int WatchlistId { get => _watchlistId; set => _watchlistId = value; }
        [DataMember]
        public string WatchlistDescription { get => _watchlistDescription; set => _watchlistDescription = value; }
        [DataMember]
        public int DisplayOrder { get => _displayOrder; set => _displayOrder = value; }
        [DataMember]
        public ApiClientAccountWatchlistItemDTO[] Items { get => _items; set => _items = value; }
    }
}
