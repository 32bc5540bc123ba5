using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using MvvmCross.Navigation;
using SOLRIRO.Watchlists.Contracts.Actions;

namespace SOLRIRO.Watchlists.Application.Actions;

public class NavigateToWatchlistsAction : GuardedAction, INavigateToWatchlistsAction
{
    private readonly IMvxNavigationService _navigationService;

    public NavigateToWatchlistsAction(IMvxNavigationService navigationService)
    {
        _navigationService = navigationService;
    }
}
