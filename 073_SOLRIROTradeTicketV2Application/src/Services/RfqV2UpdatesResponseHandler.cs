/*
 * Waits for the outcome of an RFQ order by listening to delivered order-change batches and
 * publishing an RfqV2UpdateResponseArriveMessage for a tracked transaction. StartListening
 * registers a transaction id and resubscribes. Each change in a batch is checked, and a rejection,
 * or a working status after a submitted one, publishes the response, drops that id and
 * unsubscribes. StopListening clears all ids and the subscription.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Mobile.Core.Services.TradeV2.Interfaces;
using MvvmCross.Plugin.Messenger;
using NLog;
using SOLRIRO.TradeTicketV2.Application.Messages;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.TradeTicketV2.Application.Services;

[SingleInstanceIoCRegistration]
public class RfqV2UpdatesResponseHandler : IRfqV2UpdatesResponseHandler
{
    private static Logger AnotarLogger = LogManager.GetLogger(typeof(RfqV2UpdatesResponseHandler).FullName);

    private readonly IMvxMessenger _messenger;
    /// <summary>
    /// Transaction ids being watched; only the keys are read, and the bool values are never
    /// consulted.
    /// </summary>
    private readonly ConcurrentDictionary<Guid?, bool> _ordersDuringUpdate;
    private readonly IGlobalLSUpdatesService _globalLSUpdatesService;
    /// <summary>
    /// Set by any submitted change and shared by all tracked ids; a working status is only reported
    /// after it has been set.
    /// </summary>
    private bool _rfqStarted;
    private IDisposable _deliveredSubscription;

    public RfqV2UpdatesResponseHandler(IMvxMessenger messenger, IGlobalLSUpdatesService globalLSUpdatesService)
    {
        _messenger = messenger;
        _globalLSUpdatesService = globalLSUpdatesService;
        _ordersDuringUpdate = new ConcurrentDictionary<Guid?, bool>();
    }

    public void StartListening(Guid transactionId)
    {
        _ordersDuringUpdate.TryAdd(transactionId, false);
        Subscribe();
    }

    public void StopListening()
    {
        _ordersDuringUpdate.Clear();
        Unsubscribe();
    }

    private void Subscribe()
    {
        // Disposing first keeps at most one live subscription when StartListening is called
        // repeatedly.
        Unsubscribe();
        _deliveredSubscription = _globalLSUpdatesService.Delivered.Subscribe(OnDelivered);
    }

    private void Unsubscribe()
    {
        _deliveredSubscription?.Dispose();
        _deliveredSubscription = null;
    }

    private async void OnDelivered(IList<OrderV2Change> changes)
    {
        try
        {
            // Changes are handled together, and any exception is logged rather than thrown, as
            // this handler returns void.
            await Task.WhenAll(changes.Select(OnItemUpdated));
        }
        catch (Exception ex)
        {
            var message = ex.Message;
            AnotarLogger.Error("Method: 'Void OnDelivered(IList<OrderV2Change>)'. Line: ~58. " + message);
        }
    }

    private async Task OnItemUpdated(OrderV2Change change)
    {
        // Null changes, non-RFQ policies and untracked transactions are skipped.
        if (change == null || change.ExecutionPolicyType != ExecutionPolicyType.Rfq || !_ordersDuringUpdate.ContainsKey(change.TransactionId))
            return;

        switch (change.StatusId)
        {
            case OrderStatus.Submitted:
                _rfqStarted = true;
                break;
            case OrderStatus.Rejected:
            case OrderStatus.FinalRejected:
                ProcessRfqResponse(change, true);
                break;
            case OrderStatus.Working:
                if (_rfqStarted)
                    ProcessRfqResponse(change);
                break;
        }
    }

    private void ProcessRfqResponse(OrderV2Change change, bool requestIsRejected = false)
    {
        // Unsubscribing here ends listening for all tracked ids, not only this one.
        Unsubscribe();
        _messenger.Publish(new RfqV2UpdateResponseArriveMessage(this, change, requestIsRejected));
        _ordersDuringUpdate.TryRemove(change.TransactionId, out _);
        _rfqStarted = false;
    }
}
