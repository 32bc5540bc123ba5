/*
 * Presentation object for one watchlist in an add-to-watchlist choice. The watchlist's id and name
 * are fixed at construction. A flag tells whether the market is already on that watchlist, and
 * only the flag can change. Its setter goes through SetPropertyValue, so bound views are notified
 * when it changes.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace SOLRIRO.Watchlists.Application.Models;

public class AddMarketWatchlistPO : POBase
{
    private readonly int _watchlistId;
    private readonly string _watchlistName;
    private bool _isMarketOnWatchlist;

    public AddMarketWatchlistPO(int watchlistId, string watchlistName, bool isMarketOnWatchlist)
    {
        _watchlistId = watchlistId;
        _watchlistName = watchlistName;
        _isMarketOnWatchlist = isMarketOnWatchlist;
    }

    public int WatchlistId => _watchlistId;

    public string WatchlistName => _watchlistName;

    public bool IsMarketOnWatchlist
    {
        get => _isMarketOnWatchlist;
        set => SetPropertyValue(ref _isMarketOnWatchlist, value, nameof(IsMarketOnWatchlist));
    }
}
