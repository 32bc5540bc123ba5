/*
 * Navigates to the close position view model and serves both the close-position and the
 * position-details navigation contracts. A position details payload has its positions aggregate
 * converted into close positions prepare params, then goes through the same ExecuteGuarded entry
 * point as a direct call.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Payloads.Interfaces;
using FenvaRex.Mobile.Core.Commands.Positions.Close;
using FenvaRex.Mobile.Core.Extensions.NavigationServiceExtensions;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Positions;
using MvvmCross.Navigation;
using SOLRIRO.Trading.Contract.Actions;

namespace FenvaRex.Mobile.Core.Actions.Positions;

public class NavigateToClosePositionAction : GuardedAction<IClosePositionsPrepareParams>, INavigateToClosePositionAction, INavigateToPositionDetailsAction
{
    private readonly IMvxNavigationService _navigationService;

    public NavigateToClosePositionAction(IMvxNavigationService navigationService)
    {
        _navigationService = navigationService;
    }

    /// <summary>
    /// This is an explicit implementation, reachable only through the position-details interface.
    /// The conversion runs before ExecuteGuarded, so a null payload throws outside the guarded
    /// path.
    /// </summary>
    Task IGuardedAction<IPositionDetailsPayload>.ExecuteGuarded(IPositionDetailsPayload parameter, CancellationToken cancellationToken) =>
        ExecuteGuarded(parameter.PositionsAggregate.ToClosePositionsPrepareParams(), cancellationToken);

    protected override Task Execute(IClosePositionsPrepareParams parameter, CancellationToken cancellationToken = default) =>
        _navigationService.Navigate<ClosePositionViewModel, IClosePositionsPrepareParams>(parameter, InvocationOrigin, cancellationToken);
}
