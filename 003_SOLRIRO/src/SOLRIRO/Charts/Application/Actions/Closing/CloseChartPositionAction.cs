/*
 * Closes the chart positions given in the parameter, after checking the market's current status
 * and getting the user's confirmation, and turns the outcome into a closing state and a snackbar.
 * Execute first registers the position ids for the failure handler and reads one market price
 * update. It then lets the base class reject markets that can't close and shows a yes/no dialog.
 * Confirmed requests go to the same-direction or the multi-direction close action, depending on
 * whether the positions all point one way, and a matching handler reads the response, shows a
 * message and may navigate to root.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Responses;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.ExceptionHandlers.Positions;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.Charts.Application.Actions.Closing.Interfaces;
using SOLRIRO.Charts.Application.ActionsParams.Interfaces;
using SOLRIRO.Charts.Contracts.Models;
using SOLRIRO.FenvaRex.Common.Extensions;
using SOLRIRO.Markets.Contracts.Services;

namespace SOLRIRO.Charts.Application.Actions.Closing
{
    public class CloseChartPositionAction : CloseChartPositionActionBase<IMarketChartViewModelBase, ICloseChartPositionParam>, ICloseChartPositionAction
    {
        private readonly IDialogService _dialogService;
        private readonly ICloseSameDirectionPositionsAction _closeSameDirectionPositionsAction;
        private readonly ICloseMultiDirectionPositionsAction _closeMultiDirectionPositionsAction;
        private readonly IMarketPriceObserver _marketPriceObserver;

        public CloseChartPositionAction
        (
            IDialogService dialogService,
            ICloseSameDirectionPositionsAction closeSameDirectionPositionsAction,
            ICloseMultiDirectionPositionsAction closeMultiDirectionPositionsAction,
            IMarketPriceObserver marketPriceObserver
        )
        {
            _dialogService = dialogService;
            _closeSameDirectionPositionsAction = closeSameDirectionPositionsAction;
            _closeMultiDirectionPositionsAction = closeMultiDirectionPositionsAction;
            _marketPriceObserver = marketPriceObserver;
        }

        /// <summary>
        /// The attached source is passed on to both inner close actions, so the requests
        /// ClosePosition sends through them carry the same source as this action.
        /// </summary>
        protected override void OnActionSourceAttached(ActionSource actionSource)
        {
            base.OnActionSourceAttached(actionSource);

            _closeSameDirectionPositionsAction.AttachActionSource(actionSource);
            _closeMultiDirectionPositionsAction.AttachActionSource(actionSource);
        }

        protected override async Task<OrderOnChartClosingState> Execute(ICloseChartPositionParam parameter, CancellationToken cancellationToken = default)
        {
            var chartPositions = parameter.ChartPositions;
            // The ids of the positions being closed are set as context for the close-request
            // failure handler before any request is sent, so that handler has them if a guarded
            // close fails.
            ExceptionGuard.SetContextFor<IClosePositionRequestFailedHandler>(new IClosePositionRequestFailedHandler.HandlerContext(chartPositions.Ids));

            // Take(1) with ToTask completes on the first emitted price, so the status is the
            // current one rather than waiting on later updates; if the stream never emits, this
            // await doesn't finish.
            var latestMarketPrice = await _marketPriceObserver.GetMarketPriceObservable(DataContext.Market.Id).Take(1).ToTask();
            // A disallowed status has already shown its own snackbar inside the base check, so
            // only Failed is returned here and no dialog appears.
            if (!DoesMarketAllowToClose(latestMarketPrice.MarketStatusSummary))
            {
                return OrderOnChartClosingState.Failed;
            }

            // Declining returns Aborted rather than Failed, and no close request is sent.
            if (await HasUserConfirmedClosingPosition())
            {
                return await ClosePosition(chartPositions, parameter.ShouldNavigateBackOnSuccess, parameter.Source);
            }
            return OrderOnChartClosingState.Aborted;
        }

        /// <summary>
        /// Only a result whose option is Ok counts as confirmation; any other option is treated as
        /// a refusal.
        /// </summary>
        private async Task<bool> HasUserConfirmedClosingPosition()
        {
            var dialog = DialogBuilder.Builder
                .AddTitle(LocalizationProvider["ClosePosition"])
                .AddMessage(LocalizationProvider["QuickClosePositionConfirmationMessage"])
                .AddFirstButton(LocalizationProvider["Yes"])
                .AddSecondButton(LocalizationProvider["No"])
                .Create();

            var dialogResult = await _dialogService.ShowDialog(dialog);
            return dialogResult.Option == DialogOption.Ok;
        }

        private async Task<OrderOnChartClosingState> ClosePosition(ChartPositions chartPositions, bool shouldNavigateBackOnSuccess, CloseChartOrderSource source)
        {
            // Positions that all share one direction go out in one parameter with their ids,
            // Quantity and both directions; a mixed set is split into sell and buy ids and
            // quantities for the multi-direction action.
            if (chartPositions.IsOneDirection)
            {
                var sameDirectionCloseParameter = ICloseSameDirectionPositionsAction.Parameter.WithoutPriceAdjustment(
                    chartPositions.Market.Id,
                    chartPositions.CloseOrderDirection,
                    chartPositions.Ids,
                    chartPositions.Quantity,
                    chartPositions.OrderDirection);
                var closePositionResponse = await _closeSameDirectionPositionsAction.ExecuteGuarded(sameDirectionCloseParameter);

                return HandleSameDirectionResponse(closePositionResponse, shouldNavigateBackOnSuccess, source);
            }

            var multiDirectionCloseParameter = ICloseMultiDirectionPositionsAction.Parameter.WithoutPriceAdjustment(
                chartPositions.Market.Id,
                chartPositions.GetSellPositionsQuantity(),
                chartPositions.GetSellPositionsIds(),
                chartPositions.GetBuyPositionsQuantity(),
                chartPositions.GetBuyPositionsIds());
            var multiDirectionClosePositionResponse = await _closeMultiDirectionPositionsAction.ExecuteGuarded(multiDirectionCloseParameter);

            return HandleMultiDirectionResponse(multiDirectionClosePositionResponse, shouldNavigateBackOnSuccess, source);
        }

        private OrderOnChartClosingState HandleSameDirectionResponse(SameDirectionClosePositionResponse sameDirectionClosePositionResponse, bool shouldNavigateBackOnSuccess, CloseChartOrderSource source)
        {
            // A null response or trade order fails this check, because a null compared with true
            // is false, so it falls through to the failure path.
            if (sameDirectionClosePositionResponse?.TradeOrder?.IsSuccessfullyClosed == true)
            {
                // Two or more orders pick the plural text, and one order picks the singular.
                var snackbarMessage = sameDirectionClosePositionResponse.TradeOrder.Orders.Count > 1
                    ? LocalizationProvider["PositionsClosedSuccessfully"]
                    : LocalizationProvider["PositionClosedSuccessfully"];

                NavigateToRootIfNecessary(shouldNavigateBackOnSuccess);
                // The key only marks closes started from the confirmation window; the message text
                // doesn't depend on it.
                var snackbarKey = source == CloseChartOrderSource.ConfirmationWindowAction
                    ? "PositionClosedSuccessfullyFromConfirmation"
                    : "PositionClosedSuccessfully";
                ShowSnackbarMessage(snackbarKey, snackbarMessage);
                return OrderOnChartClosingState.Success;
            }
            
            // A failure prefers the translated reason from the first order. Without one, the
            // singular text is used only when there is exactly one order, so a null response or
            // zero orders gets the plural text.
            var statusReasonTranslated = sameDirectionClosePositionResponse?.TradeOrder?.Orders?.FirstOrDefault()?.StatusReasonTranslated;
            var message = statusReasonTranslated.IsNullOrEmpty()
                ? sameDirectionClosePositionResponse?.TradeOrder?.Orders?.Count == 1
                    ? LocalizationProvider["PositionClosedUnsuccessfully"]
                    : LocalizationProvider["PositionsClosedUnsuccessfully"]
                : statusReasonTranslated;

            ShowSnackbarMessage("QuickClosePositionMarketCloseError", message);
            return OrderOnChartClosingState.Failed;
        }

        private OrderOnChartClosingState HandleMultiDirectionResponse(MultiDirectionClosePositionResponse multiDirectionClosePositionResponse, bool shouldNavigateBackOnSuccess, CloseChartOrderSource source)
        {
            // The outcome is judged from the first order of the buy-side trade order alone; the
            // sell side isn't inspected here.
            var orderDetails = multiDirectionClosePositionResponse?.BuyTradeOrder?.Orders.FirstOrDefault();

            // Either flag being true counts as success. A null orderDetails matches neither
            // pattern, so a null response or a missing buy order goes to failure.
            if (orderDetails is {IsSuccessfullyClosed: true } or {IsSuccessfullyCancelled: true })
            {
                NavigateToRootIfNecessary(shouldNavigateBackOnSuccess);
                ShowPositionsClosedSuccessfully(source);
                return OrderOnChartClosingState.Success;
            }

            ShowUnsuccessfulSnackbarMessage();
            return OrderOnChartClosingState.Failed;
        }

        /// <summary>
        /// Unlike the same-direction path, the text here is always the plural one, whatever the
        /// number of orders; the key is chosen the same way.
        /// </summary>
        private void ShowPositionsClosedSuccessfully(CloseChartOrderSource source)
        {
            var snackbarKey = source == CloseChartOrderSource.ConfirmationWindowAction
                ? "PositionClosedSuccessfullyFromConfirmation"
                : "PositionClosedSuccessfully";
            
            ShowSnackbarMessage(snackbarKey, LocalizationProvider["PositionsClosedSuccessfully"]);

        }

        /// <summary>
        /// The failure text is fixed and plural, and no translated reason from the response is
        /// shown.
        /// </summary>
        private void ShowUnsuccessfulSnackbarMessage() => ShowSnackbarMessage("QuickClosePositionMarketCloseError", LocalizationProvider["PositionsClosedUnsuccessfully"]);

        /// <summary>
        /// A null CloseToRootCommand is skipped, so nothing happens even when navigation was
        /// requested.
        /// </summary>
        private void NavigateToRootIfNecessary(bool shouldNavigateBackOnSuccess)
        {
            if (shouldNavigateBackOnSuccess)
            {
                DataContext.CloseToRootCommand?.Execute();
            }
        }
    }
}
