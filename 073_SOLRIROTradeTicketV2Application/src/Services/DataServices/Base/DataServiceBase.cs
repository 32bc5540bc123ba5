/*
 * Runs a data request and, when a transaction id is given, also waits for the order change that
 * belongs to that transaction, then returns both. The change arrives on the global
 * delivered-updates stream. Each call stores a snapshot of the transaction, a completion source
 * and a subscription in fields, so one instance tracks a single waiting request at a time. Derived
 * services call CancelAwaiting from inside their request call when the response is an error. That
 * ends the wait with a null change.
 */
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.OrderRequestsV2;
using FenvaRex.Mobile.Core.Services.TradeV2.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Services.DataServices.Base;

public partial class DataServiceBase
{
	private readonly IGlobalLSUpdatesService _globalLSUpdatesService;

	private IDisposable? _deliveredSubscription;

	private TaskCompletionSource<OrderV2Change>? _updateDeliveredTaskCompletionSource;

	private TransactionSnapshot? _currentTransactionSnapshot;

	protected IOrderV2SessionService OrderV2SessionService { get; }

	protected DataServiceBase(IGlobalLSUpdatesService globalLSUpdatesService, IOrderV2SessionService orderV2SessionService)
	{
		_globalLSUpdatesService = globalLSUpdatesService;
		OrderV2SessionService = orderV2SessionService;
	}

	protected async Task<(TDataResponse DataResponse, OrderV2Change? OrderV2Change)> ExecuteRequestWrapper<TDataRequest, TDataResponse>(Guid transactionId, TDataRequest dataRequest, Func<TDataRequest, CancellationToken, Task<TDataResponse>> requestCall, CancellationToken cancellationToken = default(CancellationToken)) where TDataRequest : IMarketHolder
	{
		// An empty transaction id skips all waiting: the request runs directly and the change is
		// returned as null.
		if (!(transactionId != Guid.Empty))
		{
			return (DataResponse: await requestCall(dataRequest, cancellationToken), OrderV2Change: null);
		}
		return await ExecuteRequestWithAwaiting(transactionId, dataRequest, requestCall, cancellationToken);
	}

	protected void CancelAwaiting()
	{
		// TrySetResult is used because the wait may already be complete; a null result makes the
		// pending await in ExecuteRequestWithAwaiting resume with no change.
		_updateDeliveredTaskCompletionSource?.TrySetResult(null);
		UnsubscribeDelivered();
	}

	private async Task<(TDataResponse DataResponse, OrderV2Change OrderV2Change)> ExecuteRequestWithAwaiting<TDataRequest, TDataResponse>(Guid transactionId, TDataRequest dataRequest, Func<TDataRequest, CancellationToken, Task<TDataResponse>> requestCall, CancellationToken cancellationToken) where TDataRequest : IMarketHolder
	{
		try
		{
			// The snapshot, completion source and subscription are all set up before the request
			// starts, so a change delivered while the request is still running is not missed.
			_currentTransactionSnapshot = new TransactionSnapshot(transactionId, dataRequest.Market);
			_updateDeliveredTaskCompletionSource = new TaskCompletionSource<OrderV2Change>();
			// Disposes any subscription left from an earlier call before subscribing again, so
			// only one handler is attached.
			UnsubscribeDelivered();
			_deliveredSubscription = _globalLSUpdatesService.Delivered.Subscribe(OnUpdateDelivered);
			Task<TDataResponse> task = requestCall(dataRequest, cancellationToken);
			// The response is awaited first, then the matching change; the call returns only once
			// both are complete, or once CancelAwaiting has set a null change.
			await task;
			await _updateDeliveredTaskCompletionSource.Task;
			return (DataResponse: task.Result, OrderV2Change: _updateDeliveredTaskCompletionSource.Task.Result);
		}
		catch
		{
			// On any failure the completion source is finished with null before rethrowing; the
			// finally block then drops the subscription and the completion source.
			_updateDeliveredTaskCompletionSource?.TrySetResult(null);
			throw;
		}
		finally
		{
			UnsubscribeDelivered();
			_updateDeliveredTaskCompletionSource = null;
		}
	}

	private void OnUpdateDelivered(IList<OrderV2Change> e)
	{
		// Only the first change in a batch whose TransactionId equals the stored one completes the
		// wait; batches with no match are ignored.
		if (SearchForExpectedChange(e) is OrderV2Change result)
		{
			_updateDeliveredTaskCompletionSource.SetResult(result);
		}
	}

	private OrderV2Change? SearchForExpectedChange(IList<OrderV2Change> changes)
	{
		// The snapshot is read once into a local, so the lambda compares every change against the
		// same transaction id.
		var snapshot = _currentTransactionSnapshot;
		return snapshot == null ? null : changes.FirstOrDefault(change => IsAssociatedChange(snapshot.TransactionId, change));
	}

	private void UnsubscribeDelivered()
	{
		_deliveredSubscription?.Dispose();
		_deliveredSubscription = null;
	}

	private static bool IsAssociatedChange(Guid transactionId, OrderV2Change change)
	{
		return change.TransactionId == transactionId;
	}
}
