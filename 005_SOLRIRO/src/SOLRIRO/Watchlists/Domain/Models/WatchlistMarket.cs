/*
 * Pairs a market with a changeable display order. The market is set once in the constructor and
 * never replaced, while DisplayOrder is written later, for example by Watchlist.ReorderMarkets.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Watchlists.Domain.Models
{
    public partial class WatchlistMarket : IWatchlistMarket
    {
        private readonly IMarket market;
        private int displayOrder;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WatchlistMarket(IMarket market, int displayOrder)
        {
            this.market = market;
            this.displayOrder = displayOrder;
        }

        public IMarket Market
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.market;
        }

        /// <summary>
        /// The display order is not checked, so negative or duplicate positions are stored as
        /// given.
        /// </summary>
        public int DisplayOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.displayOrder = value;
        }
    }
}
