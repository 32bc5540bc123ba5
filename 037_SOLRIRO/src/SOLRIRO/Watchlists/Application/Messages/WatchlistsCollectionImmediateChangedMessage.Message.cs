/*
 * Messenger message describing one change to the watchlist list: it carries the list itself, the
 * kind of change and the index it affected, all stored as given and exposed read-only.
 */
using System.Collections.Generic;
using MvvmCross.Plugin.Messenger;
using SOLRIRO.Watchlists.Application.Models;

namespace SOLRIRO.Watchlists.Application.Messages;

public class WatchlistsCollectionImmediateChangedMessage : MvxMessage
{
    public WatchlistsCollectionImmediateChangedMessage(
        object sender,
        IList<IWatchlist> watchlists,
        ImmediateChangeType changeType,
        int changedIndex)
        : base(sender)
    {
        Watchlists = watchlists;
        Type = changeType;
        ChangedIndex = changedIndex;
    }

    public IList<IWatchlist> Watchlists { get; }

    public ImmediateChangeType Type { get; }

    public int ChangedIndex { get; }
}
