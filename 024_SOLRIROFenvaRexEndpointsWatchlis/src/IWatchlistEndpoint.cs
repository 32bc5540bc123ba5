using System.Threading;
using System.Threading.Tasks;
using Refit;
using SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO;
using SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO.Request;

namespace SOLRIRO.FenvaRex.Endpoints.Watchlist
{
    public interface IWatchlistEndpoint
    {
        ///<summary>
        /// Get all watchlists for a specified client account
        ///</summary>
        ///<remarks>
        /// Example: https://ciapi.fenvarex.com/tradingapi/v2/watchlists?clientAccountId=400
        ///</remarks>
        [Get("/tradingapi/v2/watchlists")]
        Task<ListWatchlistResponseDTO> GetAllWatchlists(int clientAccountId, CancellationToken ct = default);

        ///<summary>
        /// List watchlists for a specified client account and options
        ///</summary>
        [Post("/tradingapi/v2/watchlists/list")]
        Task<ListWatchlistResponseDTO> GetWatchlists(ListWatchlistRequestDTO listWatchlistRequestDTO, CancellationToken ct = default);

        ///<summary>
        /// Save a watchlist based on the existence of a given watchlist ID
        ///</summary>
        [Post("/tradingapi/v2/watchlists/save")]
        Task<ApiSaveWatchlistResponseDTO> SaveWatchlist(ApiSaveWatchlistRequestDTO apiSaveWatchlistRequestDTO, CancellationToken ct = default);
        
        ///<summary>
        /// Delete the specified watchlist
        ///</summary>
        [Delete("/tradingapi/v2/watchlists")]
        Task<ApiDeleteWatchlistResponseDTO> DeleteWatchlist(ApiDeleteWatchlistRequestDTO apiDeleteWatchlistRequestDTO, CancellationToken ct = default);
    }
}
