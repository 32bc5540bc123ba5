/*
 * A guarded action taking no argument; it adds no members.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace SOLRIRO.Watchlists.Contracts.Actions;

public interface INavigateToWatchlistsAction : IGuardedAction
{
}
