/*
 * Lists the kinds of immediate change to the watchlist collection.
 */
namespace SOLRIRO.Watchlists.Application.Messages
{
    public enum ImmediateChangeType
    {
        CreateWatchlist,
        RemoveWatchlist,
        UpdatedWatchlist,
        UpdatedAllWatchlists
    }
}
