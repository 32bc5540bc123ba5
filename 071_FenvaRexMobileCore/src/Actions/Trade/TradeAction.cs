/*
 * Places one trade from the caller's parameters and turns the backend reply into either a success
 * callback or a trade error stored on the parameters' failure properties. Execute registers a
 * failure responder and runs RegularTrade. RegularTrade builds the request, asks for confirmation
 * when the client preference calls for it, publishes a busy start, starts KPI deal timing and
 * silently cancels any running quote. It then sends the order to the DMA or regular repository and
 * resolves associated stop limits, dealer approval and quote replies. The KPI measurement is
 * shared state across the helpers: failure paths cancel it and the success branch ends it.
 */
using System;
using System.Linq;
using System.Threading;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions.OrderStatusReasonExtensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.ActionsParameters;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.ExceptionHandlers.Attributes;
using FenvaRex.Mobile.Core.ExceptionHandlers.TradeAndOrder;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Factories.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages.Base;
using FenvaRex.Mobile.Core.Messenger.Messages.Trade;
using FenvaRex.Mobile.Core.Models.Trade;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Trade;
using FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces;
using FenvaRex.Mobile.Core.Property.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.PerformanceKPI.Interfaces;
using FenvaRex.Mobile.Core.Utilities;
using MvvmCross.Plugin.Messenger;
using NLog;
using ITradeOrderResponse = FenvaRex.Mobile.Core.Messenger.Messages.Trade.Base.ITradeOrderResponse;

namespace FenvaRex.Mobile.Core.Actions.Trade
{
    [HandledBy(typeof(TransactionTradingAccountExceptionHandler))]
    public class TradeAction : GuardedAction<ITradeParameters>, ITradeAction
    {
        /// <summary>
        /// Used in this class only by TryHandleDealerApproval, to record the exception it swallows
        /// before returning DealerApprovalThrowError.
        /// </summary>
        private static Logger AnotarLogger = LogManager.GetLogger("FenvaRex.Mobile.Core.Actions.Trade.TradeAction");

        /// <summary>
        /// Compared with the response Status: only a response with this status triggers cancelling
        /// associated stop limits.
        /// </summary>
        private const int ExecutedTradeStatus = 1;
        /// <summary>
        /// A response with this status is exempt from the error lookup after an accepted dealer
        /// approval, so it proceeds as a success.
        /// </summary>
        private const int ProcessingTradeStatus = 3;

        private readonly ITradeTransactionFactory _tradeTransactionFactory;
        private readonly ITradeRepository _tradeRepository;
        private readonly IDMATradeRepository _dmaTradeRepository;
        private readonly IClientPreferencesRepository _clientPreferencesRepository;
        private readonly IShowTradeOrderConfirmationMessageAction _showTradeOrderConfirmationMessageAction;
        private readonly IMvxMessenger _messenger;
        private readonly IRunDealerApprovalResultAction _runDealerApprovalResultAction;
        private readonly ISystemValuesRepository _systemValuesRepository;
        private readonly ILocalizationProvider _localizationProvider;
        /// <summary>
        /// Used as a stack: Execute pushes this call's failure properties and Finally removes the
        /// last one, so pushes and removals must stay paired.
        /// </summary>
        private readonly ICurrentTransactionTradingAccountExceptionResponderService _currentTransactionErrorResponse;
        private readonly ITradeResponseService _tradeResponseService;
        private readonly IPerformanceKPIService _performanceKpiService;
        private readonly IOpenPositionsPool _openPositionsPool;
        private readonly ICheckAndCancelDisabledAssociatedStopLimitsAction _checkAndCancelDisabledAssociatedStopLimitsAction;

        public TradeAction(
            ITradeTransactionFactory tradeTransactionFactory,
            IClientPreferencesRepository clientPreferencesRepository,
            IShowTradeOrderConfirmationMessageAction showTradeOrderConfirmationMessageAction,
            IMvxMessenger messenger,
            ITradeRepository tradeRepository,
            IDMATradeRepository dmaTradeRepository,
            ICheckAndCancelDisabledAssociatedStopLimitsAction checkAndCancelDisabledAssociatedStopLimitsAction,
            IRunDealerApprovalResultAction runDealerApprovalResultAction,
            ISystemValuesRepository systemValuesRepository,
            ILocalizationProvider localizationProvider,
            ICurrentTransactionTradingAccountExceptionResponderService currentTransactionErrorResponse,
            ITradeResponseService tradeResponseService,
            IPerformanceKPIService performanceKpiService,
            IOpenPositionsPool openPositionsPool)
        {
            _tradeTransactionFactory = tradeTransactionFactory;
            _clientPreferencesRepository = clientPreferencesRepository;
            _showTradeOrderConfirmationMessageAction = showTradeOrderConfirmationMessageAction;
            _messenger = messenger;
            _tradeRepository = tradeRepository;
            _dmaTradeRepository = dmaTradeRepository;
            _checkAndCancelDisabledAssociatedStopLimitsAction = checkAndCancelDisabledAssociatedStopLimitsAction;
            _runDealerApprovalResultAction = runDealerApprovalResultAction;
            _systemValuesRepository = systemValuesRepository;
            _localizationProvider = localizationProvider;
            _currentTransactionErrorResponse = currentTransactionErrorResponse;
            _tradeResponseService = tradeResponseService;
            _performanceKpiService = performanceKpiService;
            _openPositionsPool = openPositionsPool;
        }

        /// <summary>
        /// Forwards the source to the three child actions so that they run with the same action
        /// source as this trade.
        /// </summary>
        protected override void OnActionSourceAttached(ActionSource actionSource)
        {
            base.OnActionSourceAttached(actionSource);

            _showTradeOrderConfirmationMessageAction.AttachActionSource(actionSource);
            _checkAndCancelDisabledAssociatedStopLimitsAction.AttachActionSource(actionSource);
            _runDealerApprovalResultAction.AttachActionSource(actionSource);
        }

        /// <summary>
        /// Forwards the origin to the same three child actions, keeping them consistent with this
        /// action's invocation origin.
        /// </summary>
        protected override void OnInvocationOriginAttached(InvocationOrigin invocationOrigin)
        {
            base.OnInvocationOriginAttached(invocationOrigin);

            _showTradeOrderConfirmationMessageAction.AttachInvocationOrigin(invocationOrigin);
            _checkAndCancelDisabledAssociatedStopLimitsAction.AttachInvocationOrigin(invocationOrigin);
            _runDealerApprovalResultAction.AttachInvocationOrigin(invocationOrigin);
        }

        /// <summary>
        /// The responder is registered before any trade work, so errors raised while trading are
        /// routed to this call's failure properties until Finally removes it.
        /// </summary>
        protected override Task Execute(ITradeParameters parameter,
            CancellationToken cancellationToken = new CancellationToken())
        {
            _currentTransactionErrorResponse.AddResponder(parameter.TransactionFailureProperties);

            return RegularTrade(parameter);
        }

        /// <summary>
        /// Publishes Finished even if RegularTrade already did, for example after a null response
        /// or a handled quote, or if Started was never sent because confirmation was declined.
        /// </summary>
        protected override Task Finally(ITradeParameters parameter)
        {
            _currentTransactionErrorResponse.RemoveLastResponder();

            _messenger.Publish(RunningAsyncOperationMessage.Finished(this,
                GetBusyHandlerType(parameter.TransactionProperties.GetType())));

            return base.Finally(parameter);
        }

        private async Task RegularTrade(ITradeParameters parameter)
        {

            var tradeRequest = PrepareTradeRequest(parameter);

            // Returns before the busy indicator or KPI timing start, so a declined confirmation
            // leaves nothing to cancel.
            if (!await PositiveTradeConfirmation(tradeRequest, parameter))
            {
                return;
            }

            _messenger.Publish(RunningAsyncOperationMessage.Started(this,
                GetBusyHandlerType(parameter.TransactionProperties.GetType()), ""));

            // From here on, each exit path either cancels or ends this measurement.
            _performanceKpiService.StartMeasureDealTime();

            //Cancel the quote silently so it doesn't count towards the KPI metric,
            //but still tell the backend the quote has been cancelled
            CancelCurrentQuoteSilently(parameter);

            // Chosen by market type in PlaceTrade; a null reply is treated as no trade: the busy
            // indicator stops and timing is cancelled without setting any error.
            var response = await PlaceTrade(tradeRequest);
            if (response == null)
            {
                _messenger.Publish(RunningAsyncOperationMessage.Finished(this,
                    GetBusyHandlerType(parameter.TransactionProperties.GetType())));
                _performanceKpiService.CancelMeasureDealTime();
                return;
            }

            // Runs before the result is interpreted, but it only acts on an executed response with
            // a holder position id.
            await CancelAssociatedStopLimitsParameters(response, parameter);

            await HandleTradeResult(response, parameter, tradeRequest);
        }

        /// <summary>
        /// First resolves dealer approval, then either stops early or reports success. The cases
        /// are: NotNeeded has its quote and error checks inside IsDealerApprovalSuccess; Rejected
        /// and ThrowError stop there; Accepted always continues.
        /// </summary>
        private async Task HandleTradeResult(ITradeOrder response, ITradeParameters parameters, ITradeRequest request)
        {
            //Handle dealer approval if needed
            var dealerApprovalResult = await TryHandleDealerApproval(response, parameters, request);
            // For Accepted the switch has no case, so this check passes and the decision moves to
            // the branch below.
            if (!(await IsDealerApprovalSuccess(dealerApprovalResult, response, parameters)))
                return;

            //Handle trade confirmation
            var tradeSuccessful = IsTradeSuccessful(response);

            // Example: with approval Accepted and IsOpen and IsSuccessfullyClosed both false, the
            // branch is still entered and IsTradeSuccessfulWhenDealerApprovalIsAccepted decides.
            // With NotNeeded, no error and neither flag set, nothing further happens here.
            if (tradeSuccessful || dealerApprovalResult == DealerApprovalResult.DealerApprovalAccepted)
            {
                if (dealerApprovalResult == DealerApprovalResult.DealerApprovalAccepted)
                {
                    if (!IsTradeSuccessfulWhenDealerApprovalIsAccepted(response, parameters, tradeSuccessful))
                        return;
                }

                // The save runs on a background thread and is not awaited, so the success callback
                // below does not wait for it; it records the result with State.New.
                TaskUtils.RunOnBackgroundThread(() =>
                    _tradeResponseService.SaveSuccessfulResult(response, request.Quantity, parameters.TransactionProperties.Market.Id, State.New)).FireAndForget();

                // Describes the completed trade as a plain trade order, using the request's
                // quantity and the parameters' market, direction and take-profit and stop-loss
                // flags.
                var tradeResponse = new SuccessfulTransactionResponse(response, parameters.TransactionProperties.Market, OrderType.Trade,
                    parameters.TransactionProperties.Direction,
                    false,
                    State.Simple, parameters.TakeProfitOptionSelected,
                    parameters.StopLossOptionSelected,
                    request.Quantity);

                // Awaited before the KPI end, so the measured deal time includes this callback.
                await parameters.SuccessfulTransactionProperties.OnSuccessfulTransaction(tradeResponse);

                _performanceKpiService.EndMeasureDealTime();
            }
        }

        /// <summary>
        /// Restarts timing so that only the time after approval counts. It returns false after
        /// setting a trade error only when the trade is not successful, the status is not
        /// processing and the response service finds an error.
        /// </summary>
        private bool IsTradeSuccessfulWhenDealerApprovalIsAccepted(ITradeOrder response, ITradeParameters parameters, bool isTradeSuccessful)
        {
            //Re-start the KPI measure, after the dealer approval has finished, gross execution won't be measured
            _performanceKpiService.CancelMeasureDealTime();
            _performanceKpiService.StartMeasureDealTime();

            // Example: IsOpen false with Status 3 skips the error lookup and returns true, so the
            // trade is reported as successful.
            if (!isTradeSuccessful && response.Status != ProcessingTradeStatus && _tradeResponseService.TryGetResponseError(response, OrderType.Trade, out var error))
            {
                _performanceKpiService.CancelMeasureDealTime();
                parameters.TransactionFailureProperties.TradeError = error;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps the approval outcome to continue or stop. Only NotNeeded runs further checks;
        /// Accepted falls through the switch to true.
        /// </summary>
        private async Task<bool> IsDealerApprovalSuccess(DealerApprovalResult dealerApprovalResult, ITradeOrder response, ITradeParameters parameters)
        {
            switch (dealerApprovalResult)
            {
                case DealerApprovalResult.DealerApprovalNotNeeded:
                    {
                        if (!(await IsTradeResponseSuccessfulWhenDealerApprovalNotNeeded(response, parameters)))
                            return false;

                        break;
                    }

                // Both outcomes stop the trade and only cancel timing. For Rejected, the error was
                // already set by ShowDealerApprovalRejectedError; for ThrowError no error is set.
                case DealerApprovalResult.DealerApprovalRejected:
                case DealerApprovalResult.DealerApprovalThrowError:
                    _performanceKpiService.CancelMeasureDealTime();
                    return false;
            }

            return true;
        }

        /// <summary>
        /// The quote check comes before the error check. If the response carries a quote that
        /// TryHandleQuote handles, the quote action's result becomes the trade error and the
        /// response error lookup is skipped.
        /// </summary>
        private async Task<bool> IsTradeResponseSuccessfulWhenDealerApprovalNotNeeded(ITradeOrder response, ITradeParameters parameters)
        {
            //Try handling a Quote response
            if (await TryHandleQuote(response.Quote, parameters))
            {
                _performanceKpiService.CancelMeasureDealTime();
                return false;
            }

            if (_tradeResponseService.TryGetResponseError(response, OrderType.Trade, out var error))
            {
                _performanceKpiService.CancelMeasureDealTime();
                parameters.TransactionFailureProperties.TradeError = error;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Cancels the holder position's disabled associated stop limits only when a holder
        /// position id was supplied and the response status is ExecutedTradeStatus; otherwise it
        /// does nothing.
        /// </summary>
        private async Task CancelAssociatedStopLimitsParameters(ITradeOrder response, ITradeParameters parameters)
        {
            var tradeTransactionParameter = parameters.AssociatedStopLimitHolderPositionId;
            if (!tradeTransactionParameter.HasValue)
                return;

            if (response.Status != ExecutedTradeStatus)
                return;

            // The position is looked up from the open positions pool by id before the child action
            // runs.
            var tradeParameters = new CancelAssociatedStopLimitsParameter(
                await _openPositionsPool.GetPosition(tradeTransactionParameter.Value), parameters.TransactionLimitOptionsProperties);

            await _checkAndCancelDisabledAssociatedStopLimitsAction.ExecuteGuarded(tradeParameters);
        }

        private Task<ITradeOrder> PlaceTrade(ITradeRequest tradeOrderRequest)
        {
            // DMA markets use their own repository; both return the same ITradeOrder shape for the
            // rest of the flow.
            return tradeOrderRequest.Market.IsDMA
                ? _dmaTradeRepository.PlaceTrade(tradeOrderRequest)
                : _tradeRepository.PlaceTrade(tradeOrderRequest);
        }

        /// <summary>
        /// Called right after the confirmation dialog, whether the user accepted or declined.
        /// </summary>
        private void CancelCurrentQuote(ITradeParameters parameter)
        {
            if (parameter.QuoteProperties == null)
                return;

            parameter.QuoteProperties.CancelQuote();
            // Marking the request as sent is what later lets TryHandleQuote act on a quote
            // returned in the trade response.
            parameter.QuoteProperties.IsRequestSent = true;
        }

        /// <summary>
        /// Returns the user's answer when a dialog is shown, otherwise true. The dialog is shown
        /// only when the preference is on and no quoting is in progress.
        /// </summary>
        private async Task<bool> PositiveTradeConfirmation(ITradeRequest tradeRequest, ITradeParameters tradeParameters)
        {
            var positiveTradeConfirmationPreference = await _clientPreferencesRepository.Get<bool>("TRADE_CONFIRMATION");

            // A missing preference counts as on. Example: no stored TRADE_CONFIRMATION value gives
            // true, so the dialog is shown unless quoting is in progress.
            var positiveTradeConfirmation = positiveTradeConfirmationPreference?.Value ?? true;
            var isRequestSent = tradeParameters.QuoteProperties?.IsQuotingInProgress ?? false;

            if (positiveTradeConfirmation && !isRequestSent)
            {
                var tradeOrder = new ShowTradeOrderConfirmationMessageActionParams(tradeRequest,
                    tradeParameters.TransactionLimitOptionsProperties?.TakeProfitOption,
                    tradeParameters.TransactionLimitOptionsProperties?.StopLossOption);

                var result = await _showTradeOrderConfirmationMessageAction.ExecuteGuarded(tradeOrder);

                // The quote is cancelled before the answer is returned, so a declined trade also
                // leaves no live quote.
                CancelCurrentQuote(tradeParameters);

                return result;
            }

            return true;
        }

        /// <summary>
        /// Passes to the factory only the take-profit and stop-loss options whose Selected flag is
        /// true. Example: a take-profit option that is present but has Selected false becomes null.
        /// </summary>
        private ITradeRequest PrepareTradeRequest(ITradeParameters tradeParameters)
        {
            ITakeProfitSelectableTransactionOption optionSelectedTakeProfit = null;
            IStopLossSelectableTransactionOption optionSelectedStopLoss = null;
            var limitOptions = tradeParameters.TransactionLimitOptionsProperties;
            if (limitOptions != null)
            {
                optionSelectedTakeProfit = limitOptions.TakeProfitOption?.Selected == true
                        ? limitOptions.TakeProfitOption : null;

                optionSelectedStopLoss = limitOptions.StopLossOption?.Selected == true
                        ? limitOptions.StopLossOption : null;
            }

            var knockoutTransactionOption = tradeParameters.KnockoutTransactionOption;

            return _tradeTransactionFactory
                .CreateTradeRequest(tradeParameters.TransactionProperties, tradeParameters.AutoRollover, tradeParameters.MarketPrice, optionSelectedTakeProfit, optionSelectedStopLoss, tradeParameters.QuoteProperties, tradeParameters.TransactionSourceProperties, knockoutTransactionOption, tradeParameters.AdjustPriceValue);
        }

        /// <summary>
        /// Decides the approval outcome in three stages: an accepted quote short-circuits to
        /// Accepted; a first order without the approval-needed reason gives NotNeeded; otherwise
        /// the dealer approval action is awaited.
        /// </summary>
        private async Task<DealerApprovalResult> TryHandleDealerApproval(ITradeOrder response, ITradeParameters parameters, ITradeRequest request)
        {
            // A request built from an accepted quote counts as approved unless the response reason
            // says the quote fell outside the market spread, in which case the order checks below
            // apply.
            if (request.Quote != null &&
                request.Quote.StatusId == QuoteStatus.Accepted &&
                !response.StatusReason.Indicates(OrderStatusReasonCode.QuoteOutsideMarketSpread))
                return DealerApprovalResult.DealerApprovalAccepted;

            // Only the first order of the response is inspected for the approval-needed reason.
            var order = response.Orders.FirstOrDefault();

            if (order == null || !order.StatusReason.Indicates(OrderStatusReasonCode.DealerApprovalNeeded))
                return DealerApprovalResult.DealerApprovalNotNeeded;

            try
            {
                var dealerApprovalResultOrderChange = await _runDealerApprovalResultAction.ExecuteGuarded(order.OrderId);

                if (dealerApprovalResultOrderChange.ReasonId.Indicates(OrderStatusReasonCode.ExecutionApproved))
                    return DealerApprovalResult.DealerApprovalAccepted;

                // Any reason other than ExecutionApproved is a rejection, and its translated text
                // is stored as the trade error.
                ShowDealerApprovalRejectedError(parameters, dealerApprovalResultOrderChange.ReasonId);

                return DealerApprovalResult.DealerApprovalRejected;
            }
            catch (Exception e)
            {
                // The exception is logged at debug level and not rethrown, so the caller sees
                // ThrowError and only cancels timing.
                AnotarLogger.DebugException($"Method: 'Task<DealerApprovalResult> TryHandleDealerApproval(ITradeOrder, ITradeParameters, ITradeRequest)'. Line: ~392. {e.Message}", e);
            }
            return DealerApprovalResult.DealerApprovalThrowError;
        }

        private void ShowDealerApprovalRejectedError(ITradeParameters parameters, int approvalResponseReasonId)
        {
            var title = _localizationProvider.GetText("TradeFailedTitle");
            // The description is the system lookup translation for the approval response reason
            // id, under the localized trade-failed title.
            var description = _systemValuesRepository.GetTranslation(SystemLookupType.ExecutionApprovalResponseReason, approvalResponseReasonId);
            parameters.TransactionFailureProperties.TradeError = new TradeErrorPO(title, description);
        }

        /// <summary>
        /// Returns true when the trade response carried a quote that was handled, which tells the
        /// caller to stop. That needs quote properties, a non-null response quote and a request
        /// already marked as sent.
        /// </summary>
        private async Task<bool> TryHandleQuote(IQuote responseQuote, ITradeParameters tradeParameters)
        {
            if (tradeParameters.QuoteProperties == null)
                return false;

            if (responseQuote == null || !tradeParameters.QuoteProperties.IsRequestSent)
                return false;

            // Stops the busy indicator before the quote action runs.
            _messenger.Publish(RunningAsyncOperationMessage.Finished(this,
                GetBusyHandlerType(tradeParameters.TransactionProperties.GetType())));

            var failureProperties = tradeParameters.TransactionFailureProperties;

            // Whatever the quote action returns is stored as the trade error, replacing any
            // earlier one.
            failureProperties.TradeError = await tradeParameters.QuoteProperties.RunQuoteAction.ExecuteGuarded(responseQuote);

            return true;
        }

        private bool IsTradeSuccessful(ITradeOrder response)
        {
            // An opened position or a successfully closed one both count as success.
            return response.IsOpen || response.IsSuccessfullyClosed;
        }

        /// <summary>
        /// Uses the busy handler type resolved for this action and falls back to the given type if
        /// that lookup throws.
        /// </summary>
        private Type GetBusyHandlerType(Type defaultBusyHandler)
        {
            try
            {
                return this.RetrieveBusyHandlerType<TradeAction>();
            }
            catch (Exception)
            {
                return defaultBusyHandler;
            }
        }

        /// <summary>
        /// Used just before placing the trade, so the quote cancel does not count toward the KPI
        /// metric. Like CancelCurrentQuote, it also marks the request as sent.
        /// </summary>
        private static void CancelCurrentQuoteSilently(ITradeParameters parameter)
        {
            if (parameter.QuoteProperties == null)
                return;

            parameter.QuoteProperties.CancelQuoteSilently();
            parameter.QuoteProperties.IsRequestSent = true;
        }

        /// <summary>
        /// Outcome of TryHandleDealerApproval that drives IsDealerApprovalSuccess and the success
        /// branch of HandleTradeResult.
        /// </summary>
        private enum DealerApprovalResult
        {
            DealerApprovalNotNeeded,
            DealerApprovalAccepted,
            DealerApprovalRejected,
            DealerApprovalThrowError
        }
    }
}
