/*
 * Body of the delete call, naming the watchlist to remove by id together with the client account
 * that owns it.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO.Request
{
    [DataContract]
    public class ApiDeleteWatchlistRequestDTO
    {
        private int _clientAccountId;
        private int _watchlistId;

        [DataMember]
        public int ClientAccountId { get => _clientAccountId; set => _clientAccountId = value; }
        [DataMember]
        public int WatchlistId { get => _watchlistId; set => _watchlistId = value; }
    }
}
