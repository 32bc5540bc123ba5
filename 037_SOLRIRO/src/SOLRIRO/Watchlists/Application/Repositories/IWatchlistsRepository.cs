/*
 * Cached store of watchlists: initialization from optional client account watchlists, fetching all
 * with an optional forced refresh, saving, deleting with a success result, creating by name, and a
 * synchronous lookup by id.
 */
using FenvaRex.Domain.Interfaces;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.Watchlists.Application.Models;

namespace SOLRIRO.Watchlists.Application.Repositories
{
    public interface IWatchlistsRepository : ICachedDataContainer
    {
        Task Initialize(IList<ClientAccountWatchlist> watchlists = null);
        Task<IList<IWatchlist>> GetAll(CancellationToken token, bool forceRefresh = false);
        Task SaveWatchlist(IWatchlist watchlist, CancellationToken token);
        Task<bool> DeleteWatchlist(int watchlistId, CancellationToken token);
        Task<IWatchlist> CreateWatchlist(string watchlistName, CancellationToken token);
        IWatchlist GetById(int watchlistId);
    }
}
