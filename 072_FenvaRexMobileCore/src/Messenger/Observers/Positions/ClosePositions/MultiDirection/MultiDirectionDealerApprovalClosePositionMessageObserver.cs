/*
 * Handles a multi-direction close whose buy order reports dealer's discretion. It waits for dealer
 * approval of the buy and sell trade orders in parallel. If every resulting order change carries
 * the Normal reason, it tracks analytics and shows a success snackbar; otherwise it shows a
 * failure snackbar. A busy indicator keyed by the given handler type is started before the wait
 * and finished in the finally block. The close command runs after either outcome unless an
 * exception was thrown. A cancellation token source shared by OnMessageArrived and Stop lets a
 * newer message or a stop cancel an approval still in flight.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Extensions.OrderStatusReasonExtensions;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages.Base;
using FenvaRex.Mobile.Core.Messenger.Messages.Positions;
using FenvaRex.Mobile.Core.Messenger.Observers.Positions.ClosePositions.Base;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using MvvmCross.Commands;
using Anotar.NLog;

namespace FenvaRex.Mobile.Core.Messenger.Observers.Positions.ClosePositions.MultiDirection
{
    public class MultiDirectionDealerApprovalClosePositionMessageObserver : ClosePositionsMessageObserverBase<MultiDirectionPositionCloseResponseMessage>
    {
        private readonly Type _busyHandlerType;
        private CancellationTokenSource _cancellationTokenSource;

        public MultiDirectionDealerApprovalClosePositionMessageObserver(
            Type busyHandlerType,
            IMvxCommand closeCommand,
            ILocalizationProvider localizationProvider,
            IAnalyticsService analyticsService)
            : base(closeCommand, localizationProvider, analyticsService)
        {
            _busyHandlerType = busyHandlerType;
        }

        public override bool ShouldHandleMessage(MultiDirectionPositionCloseResponseMessage message)
        {
            // Only the first order on the buy side is inspected, so a buy trade order with no
            // orders is never handled here.
            var orderDetail = message.BuyTradeOrder.Orders.FirstOrDefault();

            return orderDetail != null && orderDetail.StatusReason.Indicates(OrderStatusReasonCode.DealersDiscretion);
        }

        public override void Stop()
        {
            base.Stop();
            // Cancelling after base.Stop ends any dealer approval wait still pending once the
            // observer stops.
            _cancellationTokenSource?.Cancel();
        }

        protected override async Task OnMessageArrived(MultiDirectionPositionCloseResponseMessage messageToHandle)
        {
            try
            {
                // Cancelling the previous source first abandons any approval pending from an
                // earlier message before a new one starts.
                _cancellationTokenSource?.Cancel();
                _cancellationTokenSource = new CancellationTokenSource();

                var runningMessage = RunningAsyncOperationMessage.Started(this, _busyHandlerType);
                Messenger.Publish(runningMessage);

                var approvalTasks = new List<Task<IList<Domain.ChangesNotifications.OrdersChange>>>
                {
                    messageToHandle.BuyTradeOrder.HandleDealerApprovalOnClose(_cancellationTokenSource.Token),
                    messageToHandle.SellTradeOrder.HandleDealerApprovalOnClose(_cancellationTokenSource.Token)
                };
                
                await Task.WhenAll(approvalTasks);

                var results = approvalTasks
                    .SelectMany(x => x.Result)
                    .ToList();

                // All returns true on an empty list, so if neither approval returns any change the
                // close is treated as successful.
                if(results.All(x => x.ReasonId.Indicates(OrderStatusReasonCode.Normal)))
                {
                    TrackSuccessfulClose(messageToHandle.Market, messageToHandle.BuyTradeOrder, Direction.Buy);
                    TrackSuccessfulClose(messageToHandle.Market, messageToHandle.SellTradeOrder, Direction.Sell);
                    ShowSuccessfulSnackbar(LocalizationProvider["PositionsClosedSuccessfully"]);
                }
                else
                {
                    ShowUnsuccessfulSnackbar(LocalizationProvider["PositionsClosedUnsuccessfully"]);
                }
                
                CloseCommand?.Execute();
            }
            catch (Exception ex)
            {
                // Any exception from the approvals or the steps above lands here. The close
                // command is skipped and only the failure snackbar is shown.
                ShowUnsuccessfulSnackbar(LocalizationProvider["PositionsClosedUnsuccessfully"]);
                LogTo.DebugException(ex.Message, ex);
            }
            finally
            {
                Messenger.Publish(RunningAsyncOperationMessage.Finished(this, _busyHandlerType));
            }
        }
    }
}
