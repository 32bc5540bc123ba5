/*
 * Contract for the market overview screen's view model, which is prepared with market overview
 * params and notified of connection changes. It exposes the market direction selection, the tabs,
 * the currently selected collection item, the fullscreen chart object and the more-actions menu
 * command.
 */
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using FenvaRex.Mobile.Core.PresentationObjects.Market.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.Commands;
using System.Runtime.CompilerServices;
using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace SOLRIRO.MarketOverview.Application.ViewModels;

public interface IMarketOverviewViewModel :
    IViewModelBase<IMarketOverviewPrepareParams>,
    IConnectionChangedReceiver
{
    MarketDirectionSelectionPO MarketDirectionSelection { get; }
    IMvxAsyncCommand MarketOverviewShowMoreActionsMenuCommand { get; }
    IPOBase SelectedCollectionItem { get; }
    IMarketOverviewTabsPO TabsPO { get; }
    IMarketDetailsChartPO FullscreenChartPO { get; }
}
