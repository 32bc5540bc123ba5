/*
 * Pairs a ClientAccountWatchlist with a list of watchlist markets so both travel as one result.
 * The constructor stores the two references exactly as given, and the getters return those same
 * references, so a change made to either object is seen by every holder.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Watchlists.Domain.Models;

namespace FenvaRex.Domain.Adapter.Outputs
{
    public class WatchlistWithMarkets
    {
        private readonly ClientAccountWatchlist clientAccountWatchlist;
        private readonly IList<IWatchlistMarket> markets;

        /// <summary>
        /// Takes the markets first and the watchlist second, the reverse of the property order.
        /// Neither argument is checked, so a null is stored and returned as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WatchlistWithMarkets(IList<IWatchlistMarket> markets, ClientAccountWatchlist clientAccountWatchlist)
        {
            this.markets = markets;
            this.clientAccountWatchlist = clientAccountWatchlist;
        }

        public ClientAccountWatchlist ClientAccountWatchlist
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.clientAccountWatchlist;
        }

        public IList<IWatchlistMarket> Markets
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.markets;
        }
    }
}
