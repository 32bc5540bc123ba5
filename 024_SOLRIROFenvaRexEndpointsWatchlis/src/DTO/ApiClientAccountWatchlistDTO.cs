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

        public ApiClientAccountWatchlistDTO(ApiClientAccountWatchlistDTO source)
        {
        }

        [DataMember]
        public int WatchlistId { set => _watchlistId = value; }
        [DataMember]
        public string WatchlistDescription { set => _watchlistDescription = value; }
        [DataMember]
        public int DisplayOrder { set => _displayOrder = value; }
        [DataMember]
        public ApiClientAccountWatchlistItemDTO[] Items { set => _items = value; }
    }
}
