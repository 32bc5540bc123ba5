/*
 * Declares a memberless guarded action taking a SearchMarketState.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using SOLRIRO.Markets.Contracts.Enums;

namespace SOLRIRO.Markets.Contracts.Actions;

public interface INavigateToMarketsSearchAction : IGuardedAction<SearchMarketState>
{
}
