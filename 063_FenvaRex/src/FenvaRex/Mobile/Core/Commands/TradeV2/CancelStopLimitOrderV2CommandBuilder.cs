/*
 * Builds the command that cancels a stop/limit order through the V2 cancel action. The invocation
 * origin attached to the builder is copied onto the action. Execution turns the IOrder into the
 * action's parameter object.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2;
using FenvaRex.Mobile.Core.Actions.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using SOLRIRO.Shared.Abstractions.Values;

namespace FenvaRex.Mobile.Core.Commands.TradeV2
{
    public class CancelStopLimitOrderV2CommandBuilder : AsyncGuardedCommandBuilder<IOrder>, ICancelStopLimitOrderV2CommandBuilder
    {
        private readonly ICancelStopLimitOrderV2Action _cancelStopLimitOrderV2Action;

        public CancelStopLimitOrderV2CommandBuilder(ICancelStopLimitOrderV2Action cancelStopLimitOrderV2Action)
        {
            _cancelStopLimitOrderV2Action = cancelStopLimitOrderV2Action;
        }

        protected override void OnInvocationOriginAttached(InvocationOrigin invocationOrigin)
        {
            base.OnInvocationOriginAttached(invocationOrigin);
            // Mirrors the origin onto the action after the base has handled it, so the builder and
            // the action carry the same origin.
            _cancelStopLimitOrderV2Action.AttachInvocationOrigin(invocationOrigin);
        }

        protected override Task ExecuteCommandAction(IOrder order, CancellationToken cancellationToken = default)
        {
            // A null order completes at once without calling the action.
            if (order == null)
            {
                return Task.CompletedTask;
            }

            // Each execution gets a fresh Guid. A null UnderlyingTriggerPrice is sent as 0, while
            // Quantity must have a value because .Value is read.
            return _cancelStopLimitOrderV2Action.ExecuteGuarded(new CancelStopLimitOrderV2ActionParams(new OrderId(order.OrderId), order.Market.Id,
                Guid.NewGuid(), order.Direction, order.Type, order.Quantity.Value, order.UnderlyingTriggerPrice.GetValueOrDefault()), cancellationToken);
        }
    }
}
