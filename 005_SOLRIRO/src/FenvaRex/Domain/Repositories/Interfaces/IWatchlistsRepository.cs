/*
 * Declares the contract for a watchlist store that is also a cached data container: it takes an
 * initialization status and optional client-account watchlists, creates, saves and deletes
 * watchlists asynchronously with cancellation, and gives synchronous access to the current list,
 * lookups by id and the status.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.ModularisationBucket.Enums;
using SOLRIRO.Watchlists.Domain.Models;

namespace FenvaRex.Domain.Repositories.Interfaces
{
    public interface IWatchlistsRepository : ICachedDataContainer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task Initialize(InitializationStatus initializationStatus, IList<ClientAccountWatchlist> watchlists = null);

        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<IList<IWatchlist>> GetAll(CancellationToken token, bool refreshLocalCache = false);

        IList<IWatchlist> AllWatchlists { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        Task SaveWatchlist(IWatchlist watchlist, CancellationToken token);

        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<bool> DeleteWatchlist(int watchlistId, CancellationToken token);

        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<IWatchlist> CreateWatchlist(string watchlistName, CancellationToken token);

        [MethodImpl(MethodImplOptions.NoInlining)]
        IWatchlist GetById(int watchlistId);

        InitializationStatus Status { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
