/*
 * Messenger message announcing that the watchlist set changed; the optional name, null by default,
 * tells subscribers which watchlist to select.
 */
using MvvmCross.Plugin.Messenger;

namespace SOLRIRO.Watchlists.Application.Messages;

public class WatchlistsCollectionChangedMessage : MvxMessage
{
    public WatchlistsCollectionChangedMessage(object sender, string watchlistNameToSelect = null)
        : base(sender)
    {
        WatchlistNameToSelect = watchlistNameToSelect;
    }

    public string WatchlistNameToSelect { get; }
}
