/*
 * Declares a memberless, non-generic async guarded command builder.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;

namespace SOLRIRO.MarketOverview.Application.Commands;

public interface IMarketOverviewShowMoreActionsMenuCommandBuilder : IAsyncGuardedCommandBuilder
{
}
