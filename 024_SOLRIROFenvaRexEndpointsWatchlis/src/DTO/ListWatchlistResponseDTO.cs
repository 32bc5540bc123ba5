/*
 * Result of both watchlist listing calls: the client account the watchlists belong to, plus those
 * watchlists, each carrying its own items array.
 */
using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO
{
    [DataContract]
    public class ListWatchlistResponseDTO
    {
        private int _clientAccountId;
        private ApiClientAccountWatchlistDTO[] _clientAccountWatchlists;

        [DataMember]
        public int ClientAccountId { get => _clientAccountId; set => _clientAccountId = value; }
        [DataMember]
        public ApiClientAccountWatchlistDTO[] ClientAccountWatchlists { get => _clientAccountWatchlists; set => _clientAccountWatchlists = value; }
        
    }
}
