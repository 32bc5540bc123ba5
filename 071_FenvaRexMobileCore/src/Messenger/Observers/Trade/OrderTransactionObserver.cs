/*
 * Handles trade order responses that none of its inner observers claim. A response in the New
 * state is resolved from the pools to an order, or failing that to a position. The mini ticket
 * then builds an inline confirmation and any other ticket navigates to a full confirmation screen.
 * If neither lookup finds anything, a snackbar reports a closed position, and the ticket's inner
 * view model is reset afterwards. Any other state becomes an OrderConfirmationMessage with a
 * translated reason and title, which is published. Exceptions on the New path pass through the
 * exception guard, and anything escaping it is logged, not rethrown.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.Messenger.Messages.Trade;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.Payloads.Snackbars;
using FenvaRex.Mobile.Core.Utilities;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Trade;
using FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using NLog;
using SOLRIRO.FenvaRex.Common.Exceptions;

namespace FenvaRex.Mobile.Core.Messenger.Observers.Trade
{
    public class OrderTransactionObserver : MessageObserver<TradeOrderResponseMessage>
    {
        private readonly IExceptionGuard _exceptionGuard;
        private readonly ILocalizationProvider _localizationProvider;
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Used only to decide whether this observer takes a message; none of their handlers is
        /// called from this class.
        /// </summary>
        private readonly MessageObserver<TradeOrderResponseMessage>[] _observers;
        private readonly ITradeTicketViewModelBase _tradeTicketBaseViewModel;
        private readonly IOpenPositionsPool _openPositionsPool;
        private readonly IActiveOrdersPool _activeOrdersPool;

        public OrderTransactionObserver(ILocalizationProvider localizationProvider,
            IMvxNavigationService navigationService,
            ITradeTicketViewModelBase tradeTicketBaseViewModel,
            IOpenPositionsPool openPositionsPool,
            IActiveOrdersPool activeOrdersPool,
            IExceptionGuard exceptionGuard,
            params MessageObserver<TradeOrderResponseMessage>[] observers)
            : base(false)
        {
            _tradeTicketBaseViewModel = tradeTicketBaseViewModel;
            _openPositionsPool = openPositionsPool;
            _activeOrdersPool = activeOrdersPool;
            _localizationProvider = localizationProvider;
            _navigationService = navigationService;
            _exceptionGuard = exceptionGuard;
            _observers = observers;
        }

        /// <summary>
        /// Defers to the inner observers. For example, with two inner observers where one returns
        /// true, Any is true and this returns false.
        /// </summary>
        public override bool ShouldHandleMessage(TradeOrderResponseMessage message) => !_observers.Any(observer => observer.ShouldHandleMessage(message));

        protected override async Task OnMessageArrived(TradeOrderResponseMessage messageToHandle)
        {
            // Only new transactions get the confirmation flow; every other state is reported
            // through a published OrderConfirmationMessage.
            if (messageToHandle.State == Core.Enums.State.New)
            {
                await HandleCreatingNewOrder(messageToHandle);
                return;
            }

            HandleUpdatingExistingOrder(messageToHandle);
        }

        private void HandleUpdatingExistingOrder(TradeOrderResponseMessage messageToHandle)
        {
            // Uses the first order's translated reason. It falls back to the instruction-level
            // reason when Orders is null or empty, or when that first reason is null.
            var message = messageToHandle.TradeOrderResponse.Orders?.FirstOrDefault()?.StatusReasonTranslated ??
                          messageToHandle.TradeOrderResponse.InstructionStatusReasonTranslated;
            var orderMessage = new OrderConfirmationMessage(this, messageToHandle.OrderType, messageToHandle.State,
                (InstructionStatusCode)messageToHandle.TradeOrderResponse.Status, message,
                GetTitle(messageToHandle.OrderType, messageToHandle.Market.Name));
            Messenger.Publish(orderMessage);
        }
        
        private async Task HandleCreatingNewOrder(TradeOrderResponseMessage messageToHandle)
        {
            try
            {
                // The whole confirmation flow, including the final ticket reset, runs inside the
                // guard.
                await _exceptionGuard.Guard(this, async () => await HandleMessage(messageToHandle), null, null);
            }
            catch (Exception ex)
            {
                // Anything escaping the guard is only written to the debug log, so the awaiting
                // caller completes normally.
                var exceptionMessage = ex.ToString();
                AnotarLogger.DebugException("Method: 'Task HandleCreatingNewOrder(TradeOrderResponseMessage)'. Line: ~101. " +
                    exceptionMessage, ex); 
            }
        }

        private async Task<TransactionConfirmationPrepareParams<IOrder>> CreateNavigationParameters(TradeOrderResponseMessage message)
        {
            // Single throws when Orders is null, empty or holds more than one entry, so this flow
            // expects exactly one order in the response.
            var orderDetails = message.TradeOrderResponse.Orders.Single();

            // DMA markets with DMA order details are looked up by client order id, and everything
            // else by order id. HandleMessage treats a null result as "no order", so the same
            // response is retried against the open positions.
            var order = message.Market.IsDMA && message.TradeOrderResponse.Orders.FirstOrDefault() is IDMAOrderDetails dmaOrderDetails
                    ? await _activeOrdersPool.GetDMAOrder(dmaOrderDetails.ClientOrderId, true)
                    : await _activeOrdersPool.GetOrder(orderDetails.OrderId);

            return new TransactionConfirmationPrepareParams<IOrder>(message.FromAdvancedTicked, message.Market, order,
                message.Direction);
        }

        private async Task<TransactionConfirmationPrepareParams<IPosition>> CreateNavigationPositionParameters(TradeOrderResponseMessage message)
        {
            var orderDetails = message.TradeOrderResponse.Orders.Single();

            // Same lookup against the open positions pool. Here the DMA test is applied to the
            // single order details themselves.
            var trade = message.Market.IsDMA && orderDetails is IDMAOrderDetails dmaOrderDetails
                    ? await _openPositionsPool.GetDMAPosition(dmaOrderDetails.ClientOrderId, true)
                    : await _openPositionsPool.GetPosition(orderDetails.OrderId);

            return new TransactionConfirmationPrepareParams<IPosition>(message.FromAdvancedTicked, message.Market, trade,
                message.Direction);
        }
        
        private async Task HandleMessage(TradeOrderResponseMessage message)
        {
            // The order lookup always runs first. The position lookup only runs when no order is
            // found, so a response that resolves to a position costs two pool lookups.
            var transactionParameters = await CreateNavigationParameters(message);

            // The mini ticket creates its confirmation inline and does not navigate; any other
            // ticket view model takes the navigation branches below.
            if (_tradeTicketBaseViewModel is IMiniTradeTicketViewModel miniTradeTicketViewModel)
            {
                if (transactionParameters.TransactionResult != null)
                {
                    miniTradeTicketViewModel.CreateConfirmationViewModel<OrderMiniConfirmationViewModel, IOrder>(transactionParameters);
                }
                else
                {
                    var positionParameters = await CreateNavigationPositionParameters(message);
                    if (positionParameters.TransactionResult != null)
                    {
                        miniTradeTicketViewModel.CreateConfirmationViewModel<TradeMiniConfirmationViewModel, IPosition>(positionParameters);
                    }
                    else
                    {
                        // Neither an order nor a position matched, and this flow reports that as a
                        // successfully closed position.
                        ShowSnackbar(_localizationProvider["PositionClosedSuccessfully"]);
                    }
                }
            }
            else if (transactionParameters.TransactionResult != null)
            {
                await _navigationService.Navigate<OrderConfirmationViewModel, ITradeConfirmationPrepareParams<IOrder>>(transactionParameters);
            }
            else  {
                var positionParameters = await CreateNavigationPositionParameters(message);
                if (positionParameters.TransactionResult != null) {
                    await _navigationService.Navigate<TradeConfirmationViewModel, ITradeConfirmationPrepareParams<IPosition>>(positionParameters);
                }
                else {
                    ShowSnackbar(_localizationProvider["PositionClosedSuccessfully"]);
                }
            }

            // Reached after every branch, including the snackbar ones, so the ticket is cleared
            // once the result has been handed off.
            await _tradeTicketBaseViewModel.ResetInnerViewModel();
        }

        private void ShowSnackbar(string message)
        {
            // The payload key matches the key in the hide request. Tapping publishes that request,
            // and the snackbar otherwise expires after five seconds.
            var payload = new SnackbarPayload
            {
                Message = message,
                Key = "PositionClosedSuccessfully",
                ExpiresIn = TimeSpan.FromSeconds(5),
                SnackbarTappedCommand = new MvxAsyncCommand(() =>
                {
                    Messenger.Publish(SnackbarMessage.HideSnackbars(this, "PositionClosedSuccessfully"));
                    return Task.CompletedTask;
                })
            };

            Messenger.Publish(SnackbarMessage.ShowSnackbar(this, payload));
        }

        private string GetTitle(OrderType orderType, string marketName)
        {
            // TradeRequest uses the trade title format and every other order type uses the order
            // format. The market name fills the format's first placeholder.
            var messageFormat = orderType == OrderType.TradeRequest
                ? _localizationProvider["TradeRequest"]
                : _localizationProvider["OrderRequest"];

            return string.Format(messageFormat, marketName);
        }
        /// <summary>
        /// Named after this class's full type name; it only logs exceptions that escape the guard.
        /// </summary>
        private static Logger AnotarLogger = LogManager.GetLogger(typeof(OrderTransactionObserver).FullName);
    }
}
