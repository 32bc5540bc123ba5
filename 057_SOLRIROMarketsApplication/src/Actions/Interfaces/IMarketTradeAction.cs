/*
 * Declares a guarded action taking IMarketNavigateToTradeParams; IMarketNavigateToTradeAction and
 * ISearchMarketNavigateToTradeAction derive from it.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using SOLRIRO.Markets.Application.ActionParameters;

namespace SOLRIRO.Markets.Application.Actions.Interfaces;

public interface IMarketTradeAction : IGuardedAction<IMarketNavigateToTradeParams>
{
}
