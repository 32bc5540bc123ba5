using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Extensions.NavigationServiceExtensions;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Positions;
using MvvmCross.Navigation;
using SOLRIRO.Trading.Contract.Actions;

namespace FenvaRex.Mobile.Core.Actions.Positions;

/// <summary>Opens the close position screen for the positions it is given.</summary>
public class NavigateToClosePositionAction : GuardedAction<IClosePositionsPrepareParams>, INavigateToClosePositionAction
{
    private readonly IMvxNavigationService _navigationService;

    public NavigateToClosePositionAction(IMvxNavigationService navigationService)
    {
        _navigationService = navigationService;
    }

    protected override Task Execute(IClosePositionsPrepareParams parameter, CancellationToken cancellationToken = default) =>
        _navigationService.Navigate<ClosePositionViewModel, IClosePositionsPrepareParams>(parameter, InvocationOrigin, cancellationToken);
}
