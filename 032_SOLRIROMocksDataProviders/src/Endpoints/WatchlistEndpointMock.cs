/*
 * Mocks the watchlist endpoint. Each method drops its argument and asks the mock server, under
 * "IWatchlistEndpoint", for the response named after itself. GetAllWatchlists and GetWatchlists
 * get "default_watchlist.json" as the default file from WatchlistsDataProvider; SaveWatchlist and
 * DeleteWatchlist get null.
 */
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO;
using SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO.Request;
using SOLRIRO.Mocks.DataProviders.DataProviders;
using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Endpoints.Watchlist;
using SOLRIRO.Mocks.DataProviders.Endpoints.Base;

namespace SOLRIRO.Mocks.DataProviders.Endpoints
{
    public class WatchlistEndpointMock : EndpointMockBase, IWatchlistEndpoint
    {
        public WatchlistEndpointMock(IMockServerEndpoint mockServerEndpoint) : base(mockServerEndpoint, new WatchlistsDataProvider(false).GetFileName)
        {
        }

        protected override string ApiServiceName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => nameof(IWatchlistEndpoint);
        }

        /// <summary>
        /// The account id is not forwarded, so every account receives the same default watchlist
        /// file.
        /// </summary>
        public Task<ListWatchlistResponseDTO> GetAllWatchlists(int clientAccountId, CancellationToken ct = default) => GetResponseAsync<ListWatchlistResponseDTO>(ct);

        public Task<ListWatchlistResponseDTO> GetWatchlists(ListWatchlistRequestDTO listWatchlistRequestDTO, CancellationToken ct = default) => GetResponseAsync<ListWatchlistResponseDTO>(ct);

        /// <summary>
        /// The watchlist to save is not sent to the mock server; only the method name reaches it.
        /// </summary>
        public Task<ApiSaveWatchlistResponseDTO> SaveWatchlist(ApiSaveWatchlistRequestDTO apiSaveWatchlistRequestDTO, CancellationToken ct = default) => GetResponseAsync<ApiSaveWatchlistResponseDTO>(ct);

        public Task<ApiDeleteWatchlistResponseDTO> DeleteWatchlist(ApiDeleteWatchlistRequestDTO apiDeleteWatchlistRequestDTO, CancellationToken ct = default) => GetResponseAsync<ApiDeleteWatchlistResponseDTO>(ct);
    }
}
