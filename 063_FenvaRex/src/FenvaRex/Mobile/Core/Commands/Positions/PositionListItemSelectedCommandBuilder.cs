/*
 * Builds the command for a tap on a row of the positions list and routes it by the row's type. A
 * single position goes to the command that the position-selected builder builds. An aggregate row
 * or a collapsing row goes to the net-selected action along with its aggregate. Both inner
 * handlers get this builder's action source, invocation origin and busy handler type, and the net
 * action also gets the positions view model.
 */
using System.Diagnostics.CodeAnalysis;
using FenvaRex.Mobile.Core.Actions.Positions.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Commands.Positions.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Portfolio.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.Commands.Positions;

public class PositionListItemSelectedCommandBuilder
    : AsyncGuardedDataContextCommandBuilder<IPositionsViewModel, IPOBase>,
        IPositionListItemSelectedCommandBuilder
{
    private readonly IPositionSelectedCommandBuilder _positionSelectedCommandBuilder;
    private readonly IPositionNetSelectedAction _positionNetSelectedAction;

    public PositionListItemSelectedCommandBuilder(
        IPositionSelectedCommandBuilder positionSelectedCommandBuilder,
        IPositionNetSelectedAction positionNetSelectedAction)
    {
        _positionSelectedCommandBuilder = positionSelectedCommandBuilder;
        _positionNetSelectedAction = positionNetSelectedAction;
    }

    protected override void OnDataContextAttached(IPositionsViewModel dataContext)
    {
        base.OnDataContextAttached(dataContext);
        // Only the net action takes the data context; the position-selected builder is attached
        // without one.
        _positionNetSelectedAction.AttachDataContext(dataContext);
    }

    protected override void OnActionSourceAttached(ActionSource actionSource)
    {
        base.OnActionSourceAttached(actionSource);
        _positionSelectedCommandBuilder.AttachActionSource(actionSource);
        _positionNetSelectedAction.AttachActionSource(actionSource);
    }

    protected override void OnInvocationOriginAttached(InvocationOrigin invocationOrigin)
    {
        base.OnInvocationOriginAttached(invocationOrigin);
        _positionSelectedCommandBuilder.AttachInvocationOrigin(invocationOrigin);
        _positionNetSelectedAction.AttachInvocationOrigin(invocationOrigin);
    }

    protected override void OnBusyHandlerAttached([NotNull] Type busyHandlerType)
    {
        base.OnBusyHandlerAttached(busyHandlerType);
        _positionSelectedCommandBuilder.AttachBusyHandlerType(busyHandlerType);
        _positionNetSelectedAction.AttachBusyHandlerType(busyHandlerType);
    }

    protected override Task ExecuteCommandAction(IPOBase? item,
        CancellationToken cancellationToken = default)
    {
        // This runs before the type checks, so the snackbars are dismissed even when the item is
        // null or of an unhandled type and nothing else happens.
        DataContext.RequestDismissingSnackbars();

        // The checks run in this order, so an item that implements more than one of these
        // interfaces takes the first branch that matches.
        if (item is IPositionPO positionPO)
        {
            // BuildCommand is called on each selection, and the command runs with the position
            // presentation object.
            _positionSelectedCommandBuilder.BuildCommand().Execute(positionPO);
        }
        else
        {
            if (item is IPositionsAggregatePO aggregatePO)
            {
                _positionNetSelectedAction.ExecuteGuarded(aggregatePO, cancellationToken);
            }
            else
            {
                if (item is IPositionCollapsingItemPO positionCollapsingItemPO)
                {
                    // A collapsing row has no handler of its own; its Aggregate goes to the same
                    // net action that handles an aggregate row.
                    _positionNetSelectedAction.ExecuteGuarded(positionCollapsingItemPO.Aggregate,
                        cancellationToken);
                }
            }
        }

        return Task.CompletedTask;
    }
}
