/*
 * Messenger message announcing a watchlist rename, carrying the watchlist id and the new name
 * exactly as given to the constructor.
 */
using MvvmCross.Plugin.Messenger;

namespace SOLRIRO.Watchlists.Application.Messages;

public class WatchlistRenamedMessage : MvxMessage
{
    public WatchlistRenamedMessage(object sender, int watchlistId, string newName)
        : base(sender)
    {
        WatchlistId = watchlistId;
        NewName = newName;
    }

    public int WatchlistId { get; }

    public string NewName { get; }
}
