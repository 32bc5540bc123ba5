/*
 * Declares the factory that fulfils IWatchlistMarketFactory, turning a market and a display order
 * into a watchlist entry. Its constructor takes no arguments and performs no setup.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Watchlists.Domain.Models;

namespace SOLRIRO.Watchlists.Domain.Factories
{
    public partial class WatchlistMarketFactory : IWatchlistMarketFactory
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WatchlistMarketFactory()
        {
        }
    }
}
