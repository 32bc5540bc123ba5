/*
 * Messenger message announcing that a watchlist was deleted, identified only by its integer id.
 */
using MvvmCross.Plugin.Messenger;

namespace SOLRIRO.Watchlists.Application.Messages;

public class WatchlistDeletedMessage : MvxMessage
{
    public WatchlistDeletedMessage(object sender, int watchlistId)
        : base(sender)
    {
        WatchlistId = watchlistId;
    }

    public int WatchlistId { get; }
}
