using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Extensions.NavigationServiceExtensions;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.ViewModels;
using MvvmCross.Navigation;

namespace FenvaRex.Mobile.Core.Actions.Transactions;

/// <summary>The app has no order details screen of its own: a selected order opens the screen that shows and edits it,
/// the ticket on its order segment in the edit state.</summary>
public class NavigateToOrderDetailsAction : GuardedAction<IOrder>, INavigateToOrderDetailsAction
{
    private readonly IMvxNavigationService _navigationService;

    public NavigateToOrderDetailsAction(IMvxNavigationService navigationService)
    {
        _navigationService = navigationService;
    }

    protected override Task Execute(IOrder parameter, CancellationToken cancellationToken = default) =>
        _navigationService.Navigate<TradeTicketViewModel, ITransactionPrepareParams>(
            new TransactionPrepareParams(parameter.Market, parameter.Direction, parameter.Quantity?.Value, State.Edit,
                TransactionGeneralType.Order, parameter), InvocationOrigin, cancellationToken);
}
