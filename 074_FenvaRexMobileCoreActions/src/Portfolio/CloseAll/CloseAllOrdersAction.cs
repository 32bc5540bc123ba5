/*
 * Cancels every active order whose IsAssociated flag is false, once the user confirms in a dialog.
 * Orders are cancelled one at a time, oldest first. Cash-equity users go through the stop-limit V2
 * cancel action and everyone else through the general cancel action. A failure is recorded without
 * stopping the loop. Afterwards both order pools are refreshed, and one snackbar reports whether
 * every cancellation succeeded.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2;
using FenvaRex.Mobile.Core.Actions.Orders.Interfaces;
using FenvaRex.Mobile.Core.Actions.Portfolio.CloseAll.Interfaces;
using FenvaRex.Mobile.Core.Actions.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Services.Interfaces;
using MvvmCross.Base;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Shared.Abstractions.Values;

namespace FenvaRex.Mobile.Core.Actions.Portfolio.CloseAll
{
    public class CloseAllOrdersAction : CloseAllTradesActionBase, ICloseAllOrdersAction
    {
        private readonly ICancelOrderAction _cancelOrderAction;
        private readonly ICancelStopLimitOrderV2Action _cancelStopLimitOrderV2Action;
        private readonly IActiveOrdersPool _activeOrdersPool;
        private readonly IOrdersHistoryPool _ordersHistoryPool;
        private readonly IUserRepository _userRepository;

        public CloseAllOrdersAction(
            IDialogService dialogService,
            ICancelOrderAction cancelOrderAction,
            ICancelStopLimitOrderV2Action cancelStopLimitOrderV2Action,
            IActiveOrdersPool activeOrdersPool,
            IOrdersHistoryPool ordersHistoryPool,
            IUserRepository userRepository,
            IMvxMainThreadAsyncDispatcher mainThreadAsyncDispatcher)
            : base(dialogService, mainThreadAsyncDispatcher)
        {
            _cancelOrderAction = cancelOrderAction;
            _cancelStopLimitOrderV2Action = cancelStopLimitOrderV2Action;
            _activeOrdersPool = activeOrdersPool;
            _ordersHistoryPool = ordersHistoryPool;
            _userRepository = userRepository;
        }

        /// <summary>
        /// The action source is forwarded to both inner cancel actions, so they get the same source
        /// as this action.
        /// </summary>
        protected override void OnActionSourceAttached(ActionSource actionSource)
        {
            base.OnActionSourceAttached(actionSource);

            _cancelOrderAction.AttachActionSource(actionSource);
            _cancelStopLimitOrderV2Action.AttachActionSource(actionSource);
        }

        protected override async Task Execute(CancellationToken cancellationToken = default)
        {
            var dialogResult = await ShowCloseAllDialog("CancelAllOrders", "AreYouSureToCancelAllOrders", "CancelAll");

            // Goes on only when the chosen option equals its default value; any other choice ends
            // the action with nothing cancelled.
            if (dialogResult.Option != default)
            {
                return;
            }

            // A null pool result stays null and ends the action below; ordering by creation time
            // means the oldest orders are cancelled first.
            var orders = (await _activeOrdersPool.GetActiveOrders())?.Where(o => !o.IsAssociated).OrderBy(o => o.CreatedAt).ToList();

            if (orders == null || !orders.Any())
            {
                return;
            }

            // Started only once there is work to do.
            StartLongRunningAsyncOperation();

            var allOrdersWereCancelled = true;
            // Read once, so every order in this run takes the same cancel path.
            var isCashEquityUser = _userRepository.IsCashEquityUserLoggedIn();
            foreach (var order in orders)
            {
                // Awaited one after another: a failure marks the run as partial, but the remaining
                // orders are still attempted.
                if (!await CancelOrder(order, isCashEquityUser))
                {
                    allOrdersWereCancelled = false;
                }
            }

            // Refreshed after all attempts, whether or not they succeeded.
            await _activeOrdersPool.Refresh();
            await _ordersHistoryPool.Refresh();

            ShowResultSnackbar(allOrdersWereCancelled ? "AllOrdersCancelledSuccessfully" : "SomeOrdersWereNotCancelled");
        }

        private async Task<bool> CancelOrder(IOrder order, bool isCashEquityUser)
        {
            if (isCashEquityUser)
            {
                // Each cancellation gets a new transaction id, and a missing trigger price is sent
                // as zero.
                var response = await _cancelStopLimitOrderV2Action.ExecuteGuarded(new CancelStopLimitOrderV2ActionParams(new OrderId(order.OrderId),
                    order.Market.Id, Guid.NewGuid(), order.Direction, order.Type, order.Quantity.Value, order.UnderlyingTriggerPrice.GetValueOrDefault()));
                // Counts as success only when the nested placement status is Success; a null
                // response or null inner response counts as failure.
                return response?.PlaceOrderResponse?.PlaceOrderStatus == PlaceOrderStatus.Success;
            }

            var result = await _cancelOrderAction.ExecuteGuarded(new ICancelOrderAction.Parameter(new OrderId(order.OrderId), order.Market.Id));
            // A null result counts as not cancelled.
            return result?.IsSuccessfullyCancelled == true;
        }
    }
}
