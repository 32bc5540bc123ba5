/*
 * Navigates to the portfolio view model for a chosen portfolio screen. It records the invocation
 * origin against PortfolioViewModel in a shared container, then navigates with prepare parameters
 * that carry the screen.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Extensions.NavigationServiceExtensions;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.NavigationParams.Enums;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Portfolio;
using MvvmCross.Navigation;
using SOLRIRO.Portfolio.Contracts.Actions;

namespace FenvaRex.Mobile.Core.Actions.Portfolio;

public class NavigateToPortfolioAction : GuardedAction<PortfolioScreen>, INavigateToPortfolioAction
{
    private readonly IMvxNavigationService _navigationService;
    private readonly ICollectionViewModelInvocationOriginContainer _invocationOriginContainer;

    public NavigateToPortfolioAction(IMvxNavigationService navigationService, ICollectionViewModelInvocationOriginContainer invocationOriginContainer)
    {
        _navigationService = navigationService;
        _invocationOriginContainer = invocationOriginContainer;
    }

    protected override Task Execute(PortfolioScreen parameter, CancellationToken cancellationToken = default)
    {
        // The origin is stored before navigation starts, so it is already in the container while
        // the portfolio view model is being prepared.
        _invocationOriginContainer.Set(typeof(PortfolioViewModel), InvocationOrigin);
        // The screen is wrapped in PortfolioPrepareParams, and the same invocation origin and
        // cancellation token go to the navigation service.
        return _navigationService.Navigate<PortfolioViewModel, IPortfolioPrepareParams>(new PortfolioPrepareParams(parameter), InvocationOrigin, cancellationToken);
    }
}
