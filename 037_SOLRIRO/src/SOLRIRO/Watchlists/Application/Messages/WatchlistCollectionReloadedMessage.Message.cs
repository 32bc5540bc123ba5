/*
 * Messenger message announcing a watchlist collection reload, carrying the message that triggered
 * it so subscribers can react to the cause.
 */
using MvvmCross.Plugin.Messenger;

namespace SOLRIRO.Watchlists.Application.Messages;

public class WatchlistCollectionReloadedMessage : MvxMessage
{
    public WatchlistCollectionReloadedMessage(object sender, MvxMessage reloadedFromMessage)
        : base(sender)
    {
        ReloadedFromMessage = reloadedFromMessage;
    }

    public MvxMessage ReloadedFromMessage { get; }
}
