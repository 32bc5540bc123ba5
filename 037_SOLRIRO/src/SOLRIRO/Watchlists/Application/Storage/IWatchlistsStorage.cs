/*
 * Saves and reads, per trading account id, the id of the last used watchlist. The read returns an
 * int?, so a missing value comes back as null.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace SOLRIRO.Watchlists.Application.Storage
{
    public interface IWatchlistsStorage
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task SetLastUsedWatchlist(int tradingAccountId, int watchlistId);

        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<int?> GetLastUsedWatchlist(int tradingAccountId);
    }
}
