/*
 * Navigates to the watchlists collection view model through the MvvmCross navigation service and
 * takes no parameter. The cancellation token is passed on, and the navigation task is returned
 * directly rather than awaited.
 */
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using MvvmCross.Navigation;
using SOLRIRO.Watchlists.Contracts.Actions;
using SOLRIRO.Watchlists.Application.ViewModels;
using System.Threading;
using System.Threading.Tasks;

namespace SOLRIRO.Watchlists.Application.Actions;

public class NavigateToWatchlistsAction : GuardedAction, INavigateToWatchlistsAction
{
    private readonly IMvxNavigationService _navigationService;

    public NavigateToWatchlistsAction(IMvxNavigationService navigationService)
    {
        _navigationService = navigationService;
    }

    protected override Task Execute(CancellationToken cancellationToken = default) =>
        _navigationService.Navigate<WatchlistsCollectionViewModel>(cancellationToken: cancellationToken);
}
