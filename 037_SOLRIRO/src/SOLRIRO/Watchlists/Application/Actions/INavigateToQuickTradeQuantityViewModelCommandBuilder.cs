/*
 * Builds async guarded commands that take a quick-trade market presentation object as their
 * parameter.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.Watchlists.Application.Actions;

public interface INavigateToQuickTradeQuantityViewModelCommandBuilder : IAsyncGuardedCommandBuilder<IQuickTradeMarketPO>
{
}
