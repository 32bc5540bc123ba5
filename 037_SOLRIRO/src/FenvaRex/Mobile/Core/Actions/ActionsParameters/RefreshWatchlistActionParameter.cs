/*
 * Immutable carrier of a watchlist name and a flag allowing a default watchlist to be created
 * during a refresh.
 */
namespace FenvaRex.Mobile.Core.Actions.ActionsParameters
{
    public class RefreshWatchlistActionParameter
    {
        public RefreshWatchlistActionParameter(string watchlistName, bool canCreateDefaultWatchlist)
        {
            WatchlistName = watchlistName;
            CanCreateDefaultWatchlist = canCreateDefaultWatchlist;
        }

        public string WatchlistName { get; }
        public bool CanCreateDefaultWatchlist { get; }
    }
}
