/*
 * Reply to the save call, carrying the id of the saved watchlist.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO.Request
{
    [DataContract]
    public class ApiSaveWatchlistResponseDTO
    {
        private int _watchlistId;

        [DataMember]
        public int WatchlistId { get => _watchlistId; set => _watchlistId = value; }
    }
}
