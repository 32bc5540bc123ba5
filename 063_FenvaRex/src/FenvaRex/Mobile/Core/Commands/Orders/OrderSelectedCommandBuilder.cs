/*
 * Builds the command that runs when an order is picked from a list: it clears two order snackbars
 * and then navigates to that order's details. The navigation action gets this builder's action
 * source and invocation origin.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Commands.Orders.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.MessengerExtensions;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.PresentationObjects;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.Commands.Orders;

public class OrderSelectedCommandBuilder
    : AsyncGuardedCommandBuilder<IPOBase>,
        IOrderSelectedCommandBuilder
{
    private readonly INavigateToOrderDetailsAction _navigateToOrderDetailsAction;

    public OrderSelectedCommandBuilder(
        INavigateToOrderDetailsAction navigateToOrderDetailsAction)
    {
        _navigateToOrderDetailsAction = navigateToOrderDetailsAction;
    }

    protected override void OnActionSourceAttached(ActionSource actionSource)
    {
        base.OnActionSourceAttached(actionSource);

        _navigateToOrderDetailsAction.AttachActionSource(actionSource);
    }

    protected override void OnInvocationOriginAttached(InvocationOrigin invocationOrigin)
    {
        base.OnInvocationOriginAttached(invocationOrigin);

        _navigateToOrderDetailsAction.AttachInvocationOrigin(invocationOrigin);
    }

    protected override async Task ExecuteCommandAction(IPOBase parameter,
        CancellationToken cancellationToken = default)
    {
        // Dismisses the "OrderHasBeenCancelled" and "OrderStateChanged" snackbars before
        // navigation starts; the second is the key that CancelOrderCommandBuilder uses for its
        // failure message.
        Messenger.RequestDismissingSnackbar(this, "OrderHasBeenCancelled");
        Messenger.RequestDismissingSnackbar(this, "OrderStateChanged");

        // CanExecute accepts only IOrderPO, which matches this cast; any other parameter would
        // throw here.
        IOrder order = ((IOrderPO)parameter).Order;
        await _navigateToOrderDetailsAction.ExecuteGuarded(order, cancellationToken);
    }

    protected override bool CanExecute(IPOBase parameter)
    {
        // Unlike OpenEditOrderV2CommandBuilder, there is no validation or market check here, so
        // any order presentation object is enough.
        return base.CanExecute(parameter) && parameter is IOrderPO;
    }
}
