/*
 * Describes one market's place in a watchlist: the market is read-only, while its display order
 * can be reassigned, for example by a reorder.
 */
using System.Runtime.CompilerServices;

namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IWatchlistMarket
    {
        IMarket Market { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        int DisplayOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set;
        }
    }
}
