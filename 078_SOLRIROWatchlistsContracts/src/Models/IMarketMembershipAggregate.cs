namespace SOLRIRO.Watchlists.Contracts.Models;

/// <summary>The watchlists a market is on (the return type of <c>WatchlistsService.GetMarketsWatchlistsAndSuggestedWatchlistAsync</c>; no caller reads its members yet).</summary>
public interface IMarketMembershipAggregate
{
}
