/*
 * Describes a watchlist whose id is fixed and whose name and display order can change. Its markets
 * are exposed as a read-only list and are changed through the has, add, remove and reorder
 * members.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IWatchlist
    {
        int Id { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        string Name { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        int DisplayOrder { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        IReadOnlyList<IWatchlistMarket> Markets { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        
        /// <summary>
        /// Markets are looked up by market id, the same key that removal and reordering use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] 
        bool HasMarket(int marketId);
        
        [MethodImpl(MethodImplOptions.NoInlining)] 
        bool TryAddMarket(IMarket market);
        
        [MethodImpl(MethodImplOptions.NoInlining)] 
        bool TryRemoveMarket(int marketId);
        
        /// <summary>
        /// Maps a market id to its new display order. In the Watchlist implementation, ids that
        /// match no market are skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] 
        void ReorderMarkets(Dictionary<int, int> marketsIdsAndDisplayOrders);
    }
}
