/*
 * Immutable pairing of an account watchlist record with its resolved market list, both stored
 * exactly as given to the constructor.
 */
using System.Collections.Generic;

namespace SOLRIRO.Watchlists.Application.Models;

public class WatchlistWithMarkets
{
    public WatchlistWithMarkets(IList<WatchlistMarket> markets, ClientAccountWatchlist clientAccountWatchlist)
    {
        Markets = markets;
        ClientAccountWatchlist = clientAccountWatchlist;
    }

    public ClientAccountWatchlist ClientAccountWatchlist { get; }

    public IList<WatchlistMarket> Markets { get; }
}
