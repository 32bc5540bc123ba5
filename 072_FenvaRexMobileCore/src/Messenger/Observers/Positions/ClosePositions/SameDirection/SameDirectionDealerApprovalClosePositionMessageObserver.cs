/*
 * Handles a same-direction close response flagged as needing dealer approval. It waits for the
 * approval result of the single trade order. On success it records analytics and shows a success
 * snackbar; otherwise it shows a failure snackbar. In both cases the singular or plural text is
 * chosen by the order count. A busy indicator keyed by the given handler type brackets the work
 * and is finished even on failure. A cancellation token source shared by OnMessageArrived and Stop
 * lets a newer message or a stop cancel an approval still pending.
 */
using System;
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

namespace FenvaRex.Mobile.Core.Messenger.Observers.Positions.ClosePositions.SameDirection
{
    public class SameDirectionDealerApprovalClosePositionMessageObserver : ClosePositionsMessageObserverBase<PositionsCloseResponseMessage>
    {
        private readonly Type _busyHandlerType;
        private CancellationTokenSource _cancellationTokenSource;

        public SameDirectionDealerApprovalClosePositionMessageObserver(
            Type busyHandlerType,
            IMvxCommand closeCommand,
            ILocalizationProvider localizationProvider,
            IAnalyticsService analyticsService)
            : base(closeCommand, localizationProvider, analyticsService)
        {
            _busyHandlerType = busyHandlerType;
        }

        public override bool ShouldHandleMessage(PositionsCloseResponseMessage message)
        {
            return message.IsDealerApprovalNeeded;
        }

        public override void Stop()
        {
            base.Stop();
            _cancellationTokenSource?.Cancel();
        }

        protected override async Task OnMessageArrived(PositionsCloseResponseMessage messageToHandle)
        {
            try
            {
                // Cancelling before replacing the source drops any earlier approval wait, so only
                // the latest message's result is acted on.
                _cancellationTokenSource?.Cancel();
                _cancellationTokenSource = new CancellationTokenSource();

                var runningMessage = RunningAsyncOperationMessage.Started(this, _busyHandlerType);
                Messenger.Publish(runningMessage);

                var ordersChanges = await messageToHandle.TradeOrderResponse.HandleDealerApprovalOnClose(_cancellationTokenSource.Token);

                // Only the first order change decides the outcome. An empty list makes First
                // throw, and the catch below turns that into a failure snackbar.
                if (ordersChanges.First().ReasonId.Indicates(OrderStatusReasonCode.Normal))
                {
                    // One order or none selects the singular text. For example, 1 order gives
                    // PositionClosedSuccessfully and 3 orders give PositionsClosedSuccessfully.
                    var translationKey = messageToHandle.TradeOrderResponse.Orders.Count <= 1
                        ? "PositionClosedSuccessfully"
                        : "PositionsClosedSuccessfully";

                    TrackSuccessfulClose(messageToHandle.Market, messageToHandle.TradeOrderResponse, messageToHandle.PositionDirection);
                    ShowSuccessfulSnackbar(LocalizationProvider[translationKey]);
                }
                else
                {
                    ShowUnsuccessfulSnackbar(messageToHandle);
                }

                CloseCommand?.Execute();
            }
            catch (Exception ex)
            {
                ShowUnsuccessfulSnackbar(messageToHandle);
                LogTo.DebugException(ex.Message, ex);
            }
            finally
            {
                Messenger.Publish(RunningAsyncOperationMessage.Finished(this, _busyHandlerType));
            }
        }

        /// <summary>
        /// This overload takes the message so that both the failure branch and the catch pick the
        /// same singular or plural key before calling the base helper.
        /// </summary>
        private void ShowUnsuccessfulSnackbar(PositionsCloseResponseMessage messageToHandle)
        {
            var translationKey = messageToHandle.TradeOrderResponse.Orders.Count <= 1
                ? "PositionClosedUnsuccessfully"
                : "PositionsClosedUnsuccessfully";

            base.ShowUnsuccessfulSnackbar(LocalizationProvider[translationKey]);
        }
    }
}
