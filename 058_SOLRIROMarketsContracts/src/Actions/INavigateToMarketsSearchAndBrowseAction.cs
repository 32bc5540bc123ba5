/*
 * Declares a memberless, non-generic guarded action.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace SOLRIRO.Markets.Contracts.Actions;

public interface INavigateToMarketsSearchAndBrowseAction : IGuardedAction
{
}
