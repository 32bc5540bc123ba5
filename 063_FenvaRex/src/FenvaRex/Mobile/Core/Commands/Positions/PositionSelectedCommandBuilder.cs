/*
 * Builds the command that opens the details of one selected position. It wraps the position in a
 * single-item aggregate and asks the open positions pool whether the position is waiting for an
 * update. It then passes both in a PositionDetailsPayload to the navigation action, which gets
 * this builder's action source and invocation origin.
 */
using System.Diagnostics.CodeAnalysis;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Payloads;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Commands.Positions.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.Positions;

public class PositionSelectedCommandBuilder
    : AsyncGuardedCommandBuilder<IPositionPO>,
        IPositionSelectedCommandBuilder
{
    private readonly IPositionsAggregateFactory _positionsAggregateFactory;
    private readonly IOpenPositionsPool _openPositionsPool;

    private readonly INavigateToPositionDetailsAction _navigateToPositionDetailsAction;

    public PositionSelectedCommandBuilder(
        INavigateToPositionDetailsAction navigateToPositionDetailsAction,
        IPositionsAggregateFactory positionsAggregateFactory,
        IOpenPositionsPool openPositionsPool)
    {
        _navigateToPositionDetailsAction = navigateToPositionDetailsAction;
        _positionsAggregateFactory = positionsAggregateFactory;
        _openPositionsPool = openPositionsPool;
    }

    protected override void OnActionSourceAttached(ActionSource actionSource)
    {
        base.OnActionSourceAttached(actionSource);
        _navigateToPositionDetailsAction.AttachActionSource(actionSource);
    }

    protected override void OnInvocationOriginAttached(InvocationOrigin invocationOrigin)
    {
        base.OnInvocationOriginAttached(invocationOrigin);
        _navigateToPositionDetailsAction.AttachInvocationOrigin(invocationOrigin);
    }

    protected override async Task ExecuteCommandAction(IPositionPO? item,
        CancellationToken cancellationToken = default)
    {
        // A null item ends the command without navigating.
        if (item is null)
        {
            return;
        }

        IPosition position = item.Position;
        // The flag is read from the pool before navigating, so the payload holds it as it stood at
        // the moment of selection.
        var needsUpdating = _openPositionsPool.IsOrderWaitingForUpdate(position);

        // The details payload carries an aggregate, so a single position is wrapped in a
        // one-element list before the factory builds it.
        IPositionsAggregate positionsAggregate = _positionsAggregateFactory.Create(new List<IPosition> { position });

        // ConfigureAwait(false) lets the method resume on any thread after navigation, and nothing
        // follows the await.
        await _navigateToPositionDetailsAction
            .ExecuteGuarded(new PositionDetailsPayload(positionsAggregate, needsUpdating), cancellationToken)
            .ConfigureAwait(false);
    }
}
