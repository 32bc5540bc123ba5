using System.Runtime.Serialization;

namespace SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO
{
    [DataContract]
    public class ListWatchlistResponseDTO
    {
        private int _clientAccountId;
        private ApiClientAccountWatchlistDTO[] _clientAccountWatchlists;

        [DataMember]
        public int ClientAccountId { set => _clientAccountId = value; }
        [DataMember]
        public ApiClientAccountWatchlistDTO[] ClientAccountWatchlists { set => _clientAccountWatchlists = value; }
        
    }
}
