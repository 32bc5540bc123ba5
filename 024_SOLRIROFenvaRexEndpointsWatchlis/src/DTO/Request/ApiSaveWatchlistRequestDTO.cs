/*
 * Body of the save call: the owning client account and the whole watchlist to store, which the
 * endpoint saves based on whether its watchlist id exists.
 */
using System.Runtime.Serialization;
using SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO;

namespace SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO.Request
{
    [DataContract]
    public class ApiSaveWatchlistRequestDTO
    {
        private int _clientAccountId;
        private ApiClientAccountWatchlistDTO _watchlist;

        [DataMember]
        public int ClientAccountId { get => _clientAccountId; set => _clientAccountId = value; }
        [DataMember]
        public ApiClientAccountWatchlistDTO Watchlist { get => _watchlist; set => _watchlist = value; }
    }
}
