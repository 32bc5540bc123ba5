/*
 * A guarded action over a set of markets, adding no members.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace SOLRIRO.Watchlists.Contracts.Actions;

public interface IMarketOnWatchlistAvailableCheckAction : IGuardedAction<IEnumerable<IMarketPO>>
{
}
