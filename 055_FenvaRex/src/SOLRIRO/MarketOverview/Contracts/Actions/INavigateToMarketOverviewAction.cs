/*
 * Declares a guarded action taking MarketOverviewPrepareParamsV2, adding no members.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using SOLRIRO.MarketOverview.Contracts.NavigationParams;

namespace SOLRIRO.MarketOverview.Contracts.Actions;

public interface INavigateToMarketOverviewAction : IGuardedAction<MarketOverviewPrepareParamsV2>
{
}
