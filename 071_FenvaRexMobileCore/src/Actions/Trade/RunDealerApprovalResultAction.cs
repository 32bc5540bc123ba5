/*
 * Waits for an orders change whose order id matches the integer parameter and returns that change.
 * Execute stores the id, opens a fresh completion source and subscribes to the listener
 * processor's ChangesArrived event, then awaits the source. The event handler ignores other
 * orders, unsubscribes on a match and completes the source. Finally also unsubscribes and cancels
 * the source, so a wait that is still pending ends.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Processors.Interfaces;
namespace FenvaRex.Mobile.Core.Actions.Trade;

public class RunDealerApprovalResultAction : GuardedResultAction<int, OrdersChange>, IRunDealerApprovalResultAction
{
    private readonly IActiveOrdersLightstreamerUpdatesListenerProcessor _activeOrdersLightstreamerUpdatesListenerProcessor;

    /// <summary>
    /// Holds state for the latest Execute call; the event handler reads both fields.
    /// </summary>
    private TaskCompletionSource<OrdersChange> _tradeApproveTaskSource;
    private int _orderId;
    
    public RunDealerApprovalResultAction(
        IActiveOrdersLightstreamerUpdatesListenerProcessor activeOrdersLightstreamerUpdatesListenerProcessor)
    {
        _activeOrdersLightstreamerUpdatesListenerProcessor = activeOrdersLightstreamerUpdatesListenerProcessor;
    }
    
    protected override async Task<OrdersChange> Execute(int parameter, CancellationToken cancellationToken = default)
    {
        _orderId = parameter;
        _tradeApproveTaskSource = new TaskCompletionSource<OrdersChange>();
        // The local copy keeps the cancellation callback bound to this call's source even if a
        // later call replaces the field.
        var taskSource = _tradeApproveTaskSource;
        // Disposing the registration when Execute returns stops the callback from outliving the
        // wait.
        using var registration = cancellationToken.Register(() => taskSource.TrySetCanceled(cancellationToken));
        _activeOrdersLightstreamerUpdatesListenerProcessor.ChangesArrived += OrdersSubscriptionOnValueChanged;

        return await taskSource.Task;
    }

    protected override Task Finally(int parameter)
    {
        RemoveSubscription();

        // TrySetCanceled does nothing if a result was already set.
        _tradeApproveTaskSource?.TrySetCanceled();

        return base.Finally(parameter); 
    }

    private void OrdersSubscriptionOnValueChanged(object sender, OrdersChange e)
    {
        // Changes for other orders leave the subscription in place and keep waiting.
        if (e.OrderId != _orderId)
        {
            return;
        }

        // Unsubscribing before completing stops later events from reaching this handler.
        RemoveSubscription();

        _tradeApproveTaskSource?.TrySetResult(e);
    }

    private void RemoveSubscription()
    {
        if (_activeOrdersLightstreamerUpdatesListenerProcessor != null)
        {
            _activeOrdersLightstreamerUpdatesListenerProcessor.ChangesArrived -= OrdersSubscriptionOnValueChanged;
        }
    }
}
