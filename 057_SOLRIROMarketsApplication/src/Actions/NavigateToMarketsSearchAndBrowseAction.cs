/*
 * Opens the markets search-and-browse screen by navigating to MarketsSearchAndBrowseViewModel with
 * this action's invocation origin; the action takes no parameter.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.NavigationServiceExtensions;
using MvvmCross.Navigation;
using SOLRIRO.Markets.Application.ViewModels;
using SOLRIRO.Markets.Contracts.Actions;

namespace SOLRIRO.Markets.Application.Actions;

public class NavigateToMarketsSearchAndBrowseAction :
    GuardedAction, INavigateToMarketsSearchAndBrowseAction
{
    private readonly IMvxNavigationService _navigationService;

    public NavigateToMarketsSearchAndBrowseAction(IMvxNavigationService navigationService)
    {
        _navigationService = navigationService;
    }

    protected override Task Execute(CancellationToken cancellationToken = default)
    {
        // The navigation task is returned directly, so the action completes when navigation does.
        // The cancellation token is not passed on.
        return _navigationService
            .Navigate<MarketsSearchAndBrowseViewModel>(InvocationOrigin);
    }
}
