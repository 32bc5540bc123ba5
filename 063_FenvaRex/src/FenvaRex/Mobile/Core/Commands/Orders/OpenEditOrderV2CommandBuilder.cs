/*
 * Builds the command that opens an order's details for editing from a presentation object. The
 * command is enabled only for order presentation objects whose order passes the edit/delete
 * validator and whose market is not NonTradeable. Running it hands the order to the navigation
 * action, which gets this builder's action source and invocation origin.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Commands.Orders.Interfaces;
using FenvaRex.Mobile.Core.Factories.Validators.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FluentValidation;

namespace FenvaRex.Mobile.Core.Commands.Orders;

public class OpenEditOrderV2CommandBuilder
    : AsyncGuardedCommandBuilder<IPOBase>,
        IOpenEditOrderV2CommandBuilder
{
    private readonly INavigateToOrderDetailsAction _navigateToOrderDetailsAction;
    private readonly IValidator<IOrder> _validator;

    public OpenEditOrderV2CommandBuilder(
        INavigateToOrderDetailsAction navigateToOrderDetailsAction,
        IEditDeleteButtonStateCashEquityValidatorFactory editDeleteButtonStateCashEquityValidatorFactory)
    {
        _navigateToOrderDetailsAction = navigateToOrderDetailsAction;
        // The validator is created once here and reused by every CanExecute call.
        _validator = editDeleteButtonStateCashEquityValidatorFactory.Create();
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

    protected override Task ExecuteCommandAction(IPOBase parameter,
        CancellationToken cancellationToken = default)
    {
        // This is a hard cast: a parameter that is not IOrderPO throws InvalidCastException, and
        // those are the same parameters for which CanExecute returns false.
        IOrder order = ((IOrderPO)parameter).Order;
        
        return _navigateToOrderDetailsAction.ExecuteGuarded(order, cancellationToken);
    }

    protected override bool CanExecute(IPOBase parameter)
    {
        if (base.CanExecute(parameter))
        {
            // The type test also rejects null, and a failed validation disables the command
            // whatever the market status is.
            if (parameter is IOrderPO orderPO && _validator.Validate(orderPO.Order).IsValid)
            {
                // For example, a valid order on a NonTradeable market gives false.
                return orderPO.MarketStatusSummary != MarketStatusSummary.NonTradeable;
            }
        }

        return false;
    }
}
