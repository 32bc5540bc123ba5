/*
 * Holds a client account's watchlist record: its id, description, display order and the items that
 * place markets in it. Every property is write-only and the constructor is empty, so an instance
 * is filled by assigning properties after it is created.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace SOLRIRO.Watchlists.Domain.Models
{
    public class ClientAccountWatchlist
    {
        private int watchlistId;
        private string watchlistDescription;
        private int displayOrder;
        private IList<ClientAccountWatchlistItem> items;

        public int WatchlistId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.watchlistId = value;
        }

        public string WatchlistDescription
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.watchlistDescription = value;
        }

        public int DisplayOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.displayOrder = value;
        }

        /// <summary>
        /// Keeps the given list reference without copying it, so later edits to that list show up
        /// here. A null list is accepted.
        /// </summary>
        public IList<ClientAccountWatchlistItem> Items
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.items = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClientAccountWatchlist()
        {
        }
    }
}
