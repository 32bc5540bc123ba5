/*
 * Holds the one outcome given to OnResult: whether the market ended up on at least one watchlist.
 */
using FenvaRex.Mobile.Core.Services.Navigation;

namespace SOLRIRO.Watchlists.Contracts;

public class AddMarketToWatchlistsResult
{
    public AddMarketToWatchlistsResult(bool isMarketAddedToAnyWatchlist) =>
        IsMarketAddedToAnyWatchlist = isMarketAddedToAnyWatchlist;

    public bool IsMarketAddedToAnyWatchlist { get; }
}
