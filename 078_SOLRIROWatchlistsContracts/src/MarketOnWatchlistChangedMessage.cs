/*
 * Messenger message describing a change to a market's watchlist membership, carrying the market,
 * whether it remains on any watchlist, and the AddedTo and RemovedFrom integer arrays.
 */
using FenvaRex.Domain.Models.Interfaces;
using MvvmCross.Plugin.Messenger;

namespace SOLRIRO.Watchlists.Contracts;

public class MarketOnWatchlistChangedMessage : MvxMessage
{
    public MarketOnWatchlistChangedMessage(object sender, IMarket market, bool isOnAnyWatchlist,
        int[] addedTo, int[] removedFrom) : base(sender)
    {
        Market = market;
        // The isOnAnyWatchlist argument is exposed under the shorter name IsOnWatchlist.
        IsOnWatchlist = isOnAnyWatchlist;
        // The arrays are kept by reference, so later changes by the caller show through.
        AddedTo = addedTo;
        RemovedFrom = removedFrom;
    }

    public IMarket Market { get; }
    public int[] AddedTo { get; }
    public int[] RemovedFrom { get; }
    public bool IsOnWatchlist { get; }
}
