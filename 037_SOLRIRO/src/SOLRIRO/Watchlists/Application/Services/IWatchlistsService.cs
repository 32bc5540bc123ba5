/*
 * Declares asynchronous watchlist operations, each taking a cancellation token. The operations are
 * loading, creating, renaming, deleting and reordering watchlists, and moving one market between
 * watchlists. InvalidateCache is the only synchronous member.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Watchlists.Application.Models;

namespace SOLRIRO.Watchlists.Application.Services
{
    public interface IWatchlistsService
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<IList<IWatchlist>> GetAll(CancellationToken token, bool refreshLocalCache = false, bool canCreateDefaultWatchlist = false);

        [MethodImpl(MethodImplOptions.NoInlining)]
        Task RearrangeMarketInWatchlists(int marketId, int[] watchlistsToAdd, int[] watchlistsToRemove, CancellationToken token);

        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<int> CreateWatchlistWithMarket(string watchlistName, int marketId, CancellationToken token);

        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<int> CreateWatchlist(string watchlistName, bool notify, CancellationToken token);

        [MethodImpl(MethodImplOptions.NoInlining)]
        Task RenameWatchlist(int watchlistId, string newName, CancellationToken token);

        [MethodImpl(MethodImplOptions.NoInlining)]
        Task ReorderWatchlistMarkets(int watchlistId, Dictionary<int, int> marketsIdsAndDisplayOrders, CancellationToken token);

        [MethodImpl(MethodImplOptions.NoInlining)]
        Task ReorderAllWatchlists(Dictionary<int, int> watchlistsIdsAndDisplayOrders, CancellationToken token);

        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<bool> DeleteWatchlist(int watchlistId, CancellationToken token);

        [MethodImpl(MethodImplOptions.NoInlining)]
        void InvalidateCache();
    }
}
