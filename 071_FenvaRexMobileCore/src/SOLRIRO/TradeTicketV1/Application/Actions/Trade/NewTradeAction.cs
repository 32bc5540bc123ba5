/*
 * Places a new trade for a market and turns the server's reply into a TradeActionResult. Execute
 * chooses between two paths. The quick path cancels the quote and places the trade at once. The
 * regular path may show a confirmation dialog first, cancels the quote silently, places the trade,
 * then checks associated stop limits. Both paths build the request through the transaction factory
 * and send it to the DMA or regular repository. Both then pass the reply to HandleTradeResult,
 * which runs dealer order approval before dealer quote approval and turns a private
 * TradeErrorException into a Failed result. Child actions receive the same action source and
 * invocation origin as this action.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions.OrderStatusReasonExtensions;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.ActionsParameters;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.ExceptionHandlers;
using FenvaRex.Mobile.Core.ExceptionHandlers.Attributes;
using FenvaRex.Mobile.Core.ExceptionHandlers.TradeAndOrder;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Factories.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Models.Trade;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Trade;
using FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.PerformanceKPI.Interfaces;
using FenvaRex.Mobile.Core.Utilities;
using NLog;
using SOLRIRO.TradeTicketV1.Contracts.Actions.Trade.Interfaces;

namespace SOLRIRO.TradeTicketV1.Application.Actions.Trade
{
    [HandledBy(typeof(TransactionTradingAccountExceptionHandler))]
    public class NewTradeAction
        : GuardedResultAction<INewTradeAction.NewTradeParameters, Contracts.Actions.Trade.Interfaces.TradeActionResult>, INewTradeAction
    {
        /// <summary>
        /// The logger is used only when the dealer approval action fails with an exception other
        /// than TradeErrorException.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetLogger("SOLRIRO.TradeTicketV1.Application.Actions.Trade.NewTradeAction");

        /// <summary>
        /// All dependencies come from the constructor and are kept for the lifetime of the action;
        /// none is replaced later.
        /// </summary>
        private readonly ITradeTransactionFactory _tradeTransactionFactory;
        private readonly IClientPreferencesRepository _clientPreferencesRepository;
        private readonly IShowTradeOrderConfirmationMessageAction _showTradeOrderConfirmationMessageAction;
        private readonly ITradeRepository _tradeRepository;
        private readonly IDMATradeRepository _dmaTradeRepository;
        private readonly IRunDealerApprovalResultAction _runDealerApprovalResultAction;
        private readonly ISystemValuesRepository _systemValuesRepository;
        private readonly ILocalizationProvider _localizationProvider;
        private readonly ITradeResponseService _tradeResponseService;
        private readonly IPerformanceKPIService _performanceKpiService;
        private readonly IOpenPositionsPool _openPositionsPool;
        private readonly ICheckAndCancelDisabledAssociatedStopLimitsAction _checkAndCancelDisabledAssociatedStopLimitsAction;

        public NewTradeAction(ITradeTransactionFactory tradeTransactionFactory,
                              IClientPreferencesRepository clientPreferencesRepository,
                              IShowTradeOrderConfirmationMessageAction showTradeOrderConfirmationMessageAction, 
                              ITradeRepository tradeRepository,
                              IDMATradeRepository dmaTradeRepository,
                              ICheckAndCancelDisabledAssociatedStopLimitsAction checkAndCancelDisabledAssociatedStopLimitsAction, 
                              IRunDealerApprovalResultAction runDealerApprovalResultAction,
                              ISystemValuesRepository systemValuesRepository,
                              ILocalizationProvider localizationProvider,
                              ITradeResponseService tradeResponseService,
                              IPerformanceKPIService performanceKpiService,
                              IOpenPositionsPool openPositionsPool) : base()
        {
            _tradeTransactionFactory = tradeTransactionFactory;
            _clientPreferencesRepository = clientPreferencesRepository;
            _showTradeOrderConfirmationMessageAction = showTradeOrderConfirmationMessageAction;
            _tradeRepository = tradeRepository;
            _dmaTradeRepository = dmaTradeRepository;
            _checkAndCancelDisabledAssociatedStopLimitsAction = checkAndCancelDisabledAssociatedStopLimitsAction;
            _runDealerApprovalResultAction = runDealerApprovalResultAction;
            _systemValuesRepository = systemValuesRepository;
            _localizationProvider = localizationProvider;
            _tradeResponseService = tradeResponseService;
            _performanceKpiService = performanceKpiService;
            _openPositionsPool = openPositionsPool;
        }

        /// <summary>
        /// Forwards the attached action source to each of the three child actions, so work they do
        /// on this action's behalf carries the same source; the base call runs first.
        /// </summary>
        protected override void OnActionSourceAttached(ActionSource actionSource)
        {
            base.OnActionSourceAttached(actionSource);
            _showTradeOrderConfirmationMessageAction.AttachActionSource(actionSource);
            _checkAndCancelDisabledAssociatedStopLimitsAction.AttachActionSource(actionSource);
            _runDealerApprovalResultAction.AttachActionSource(actionSource);
        }

        /// <summary>
        /// Same forwarding as for the action source, applied to the invocation origin of the three
        /// child actions.
        /// </summary>
        protected override void OnInvocationOriginAttached(InvocationOrigin invocationOrigin)
        {
            base.OnInvocationOriginAttached(invocationOrigin);
            _showTradeOrderConfirmationMessageAction.AttachInvocationOrigin(invocationOrigin);
            _checkAndCancelDisabledAssociatedStopLimitsAction.AttachInvocationOrigin(invocationOrigin);
            _runDealerApprovalResultAction.AttachInvocationOrigin(invocationOrigin);
        }

        /// <summary>
        /// Chooses the path from IsQuickTrade alone: false goes to RegularTrade, true goes to
        /// QuickTrade.
        /// </summary>
        protected override Task<Contracts.Actions.Trade.Interfaces.TradeActionResult> Execute(INewTradeAction.NewTradeParameters parameter, CancellationToken cancellationToken = new CancellationToken())
        {
            if (!parameter.IsQuickTrade)
            {
                return RegularTrade(parameter);
            }
            return QuickTrade(parameter);
        }

        /// <summary>
        /// Cancels deal-time measurement after the run; a successful trade has already called
        /// EndMeasureDealTime in HandleTradeResult, so this matters for runs that failed, returned
        /// early or threw.
        /// </summary>
        protected override Task Finally(INewTradeAction.NewTradeParameters parameter)
        {
            _performanceKpiService.CancelMeasureDealTime();
            return base.Finally(parameter);
        }

        /// <summary>
        /// Uses no confirmation dialog and no stop-limit check; the quote is cancelled with the
        /// visible CancelQuote before timing starts, and a null reply from the repository becomes
        /// Failed(null).
        /// </summary>
        private async Task<Contracts.Actions.Trade.Interfaces.TradeActionResult> QuickTrade(INewTradeAction.NewTradeParameters parameter)
        {
            var tradeRequest = PrepareTradeRequest(parameter);
            CancelCurrentQuote(parameter);
            _performanceKpiService.StartMeasureDealTime();
            var response = await PlaceTrade(tradeRequest);

            if (response == null)
            {
                return Contracts.Actions.Trade.Interfaces.TradeActionResult.Failed(null);
            }

            return await HandleTradeResult(response, parameter, tradeRequest);
        }

        /// <summary>
        /// Builds the request before asking for confirmation, because the dialog shows that
        /// request; timing starts only after the user confirms, so time spent in the dialog is not
        /// measured.
        /// </summary>
        private async Task<Contracts.Actions.Trade.Interfaces.TradeActionResult> RegularTrade(INewTradeAction.NewTradeParameters parameter)
        {
            var tradeRequest = PrepareTradeRequest(parameter);
            // A declined or dismissed confirmation ends the run with Failed(null) and nothing is
            // sent.
            if (!await PositiveTradeConfirmation(tradeRequest, parameter))
            {
                return Contracts.Actions.Trade.Interfaces.TradeActionResult.Failed(null);
            }
            _performanceKpiService.StartMeasureDealTime();
            // Also sets QuoteProperties.IsRequestSent to true, which TryHandleDealerQuoteApproval
            // requires before it runs the quote action.
            CancelCurrentQuoteSilently(parameter);
            var response = await PlaceTrade(tradeRequest);

            if (response == null)
            {
                return Contracts.Actions.Trade.Interfaces.TradeActionResult.Failed(null);
            }

            // Runs before result handling and regardless of dealer approval; the method itself
            // acts only when a holder position id is given and the reply status is 1.
            await CancelAssociatedStopLimitsParameters(response, parameter);
            return  await HandleTradeResult(response, parameter, tradeRequest);
        }

        /// <summary>
        /// Combines three checks in order: dealer order approval, then dealer quote approval (which
        /// depends on the first), then the reply's own success state, and maps them to Failed,
        /// AwaitingClientApproval, null or Success.
        /// </summary>
        private async Task<Contracts.Actions.Trade.Interfaces.TradeActionResult> HandleTradeResult(ITradeOrder response, INewTradeAction.NewTradeParameters parameters, ITradeRequest request)
        {
            try
            {
                var orderApprovedByDealer = await TryHandleDealerOrderApproval(response, request);
                var quoteApproved = await TryHandleDealerQuoteApproval(orderApprovedByDealer, response, parameters);
                var isTradeSuccessful = IsTradeSuccessful(response);

                // Fails only when all three checks are negative; for example, a reply with status
                // 2, no quote approval and DealerApprovalNotNeeded returns Failed with the
                // localized title and an empty description.
                if (!isTradeSuccessful && !quoteApproved && orderApprovedByDealer != DealerApprovalResult.DealerApprovalAccepted)
                {
                    return Contracts.Actions.Trade.Interfaces.TradeActionResult.Failed(new TradeErrorPO(_localizationProvider.GetText("TradeFailedTitle"), string.Empty));
                }

                // A quote accepted by the quote action takes priority over the trade status and
                // leaves the client to approve the quote.
                if (quoteApproved)
                {
                    return Contracts.Actions.Trade.Interfaces.TradeActionResult.AwaitingClientApproval();
                }

                // The helper either throws a TradeErrorException, caught below, or returns true.
                if (!IsTradeSuccessfulWhenDealerApprovalIsAccepted(response, isTradeSuccessful))
                {
                    return null;
                }

                // Saving the successful result runs on a background thread and is not awaited, so
                // Success is returned without waiting for the save or seeing its errors.
                TaskUtils.RunOnBackgroundThread(() =>
                    _tradeResponseService.SaveSuccessfulResult(response, request.Quantity, parameters.Market.Id, State.NewOffer)
                ).FireAndForget();
                _performanceKpiService.EndMeasureDealTime();
                // The reported price comes from the first order in the reply; it is null when the
                // reply has no orders.
                return Contracts.Actions.Trade.Interfaces.TradeActionResult.Success(response.Orders.FirstOrDefault()?.Price);
            }
            catch (TradeErrorException exception)

            {
                // Catches errors thrown by ShowDealerApprovalRejectedError, the quote action check
                // and IsTradeSuccessfulWhenDealerApprovalIsAccepted, and returns their
                // presentation error as a Failed result.
                return Contracts.Actions.Trade.Interfaces.TradeActionResult.Failed(exception.TradeError);
            }
        }

        /// <summary>
        /// Reached when the trade succeeded or a dealer accepted it. Throws only if the trade is
        /// not successful, the status is not 3, and the response service finds an error; for
        /// example, status 1 with a position neither open nor closed, plus a service error, throws.
        /// </summary>
        private bool IsTradeSuccessfulWhenDealerApprovalIsAccepted(ITradeOrder response, bool isTradeSuccessful)
        {
            if (!isTradeSuccessful && response.Status != 3 &&
                _tradeResponseService.TryGetResponseError(response, OrderType.Trade, out var tradeError))
            {
                throw new TradeErrorException(tradeError);
            }

            return true;
        }

        /// <summary>
        /// Checks and cancels disabled stop limits on the position named by
        /// AssociatedStopLimitHolderPositionId, and only after a trade whose reply status is 1.
        /// </summary>
        private async Task CancelAssociatedStopLimitsParameters(ITradeOrder response, INewTradeAction.NewTradeParameters parameters)
        {
            var associatedStopLimitHolderPositionId = parameters.AssociatedStopLimitHolderPositionId;

            if (!associatedStopLimitHolderPositionId.HasValue)
            {
                return;
            }

            if (response.Status != 1)
            {
                return;
            }

            // The position is looked up in the open positions pool and passed together with the
            // ticket's limit options to the guarded child action.
            var associatedPosition = await _openPositionsPool.GetPosition(associatedStopLimitHolderPositionId.Value);
            var cancelAssociatedStopLimitsParameter = new CancelAssociatedStopLimitsParameter(associatedPosition, parameters.TransactionLimitOptionsProperties);
            await _checkAndCancelDisabledAssociatedStopLimitsAction.ExecuteGuarded(cancelAssociatedStopLimitsParameter);
        }

        /// <summary>
        /// The market's IsDMA flag alone decides which repository receives the request.
        /// </summary>
        private Task<ITradeOrder> PlaceTrade(ITradeRequest tradeOrderRequest)
        {
            return tradeOrderRequest.Market.IsDMA
                ? _dmaTradeRepository.PlaceTrade(tradeOrderRequest)
                : _tradeRepository.PlaceTrade(tradeOrderRequest);
        }

        /// <summary>
        /// Does nothing when there is no quote. Otherwise it cancels the quote and marks the
        /// request as sent, which lets TryHandleDealerQuoteApproval run the quote action later.
        /// </summary>
        private void CancelCurrentQuote(INewTradeAction.NewTradeParameters parameter)
        {
            if (parameter.QuoteProperties == null)
            {
                return;
            }
            parameter.QuoteProperties.CancelQuote();
            parameter.QuoteProperties.IsRequestSent = true;
        }

        /// <summary>
        /// Returns true without a dialog when the TRADE_CONFIRMATION preference is off or a quote
        /// is in progress. Otherwise it returns the dialog's answer.
        /// </summary>
        private async Task<bool> PositiveTradeConfirmation(ITradeRequest tradeRequest, INewTradeAction.NewTradeParameters tradeParameters)
        {
            var preference = await _clientPreferencesRepository.Get<bool>("TRADE_CONFIRMATION");
            // A missing preference counts as enabled, so the dialog is shown by default.
            var tradeConfirmationEnabled = preference?.Value ?? true;
            var quotingInProgress = tradeParameters.QuoteProperties?.IsQuotingInProgress ?? false;

            if (tradeConfirmationEnabled && !quotingInProgress)
            {
                var showTradeOrderConfirmationMessageActionParams = new ShowTradeOrderConfirmationMessageActionParams(
                    tradeRequest,
                    tradeParameters.TransactionLimitOptionsProperties?.TakeProfitOption,
                    tradeParameters.TransactionLimitOptionsProperties?.StopLossOption);
                var result = await _showTradeOrderConfirmationMessageAction.ExecuteGuarded(showTradeOrderConfirmationMessageActionParams);
                // The quote is cancelled after the dialog whether the user confirmed or not, and
                // IsRequestSent becomes true.
                CancelCurrentQuote(tradeParameters);
                return result;
            }
            return true;
        }

        /// <summary>
        /// Passes only limit options that are selected. For example, a take-profit option with
        /// Selected false, or a null one, reaches the factory as null, and the same holds for stop
        /// loss.
        /// </summary>
        private ITradeRequest PrepareTradeRequest(INewTradeAction.NewTradeParameters tradeParameters)
        {
            ITakeProfitSelectableTransactionOption takeProfitTransactionOption = null;
            IStopLossSelectableTransactionOption stopLossTransactionOption = null;

            if (tradeParameters.TransactionLimitOptionsProperties != null)
            {
                takeProfitTransactionOption = tradeParameters.TransactionLimitOptionsProperties.TakeProfitOption?.Selected ?? false
                ? tradeParameters.TransactionLimitOptionsProperties.TakeProfitOption
                : null;

                stopLossTransactionOption = tradeParameters.TransactionLimitOptionsProperties.StopLossOption?.Selected ?? false
                    ? tradeParameters.TransactionLimitOptionsProperties.StopLossOption
                    : null;
            }

            var knockoutTransactionOption = tradeParameters.KnockoutTransactionOption;

            // Market, quantity, direction and hedge flag are grouped in TransactionProperties; the
            // other ticket values are passed to the factory one by one.
            return _tradeTransactionFactory.CreateTradeRequest(
                new TransactionProperties(tradeParameters.Market, tradeParameters.Quantity, tradeParameters.Direction,
                    tradeParameters.IsHedgeSelected), tradeParameters.AutoRollover, tradeParameters.MarketPrice,
                takeProfitTransactionOption, stopLossTransactionOption, tradeParameters.QuoteProperties,
                tradeParameters.TransactionSourceProperties, knockoutTransactionOption, tradeParameters.AdjustPriceValue);
        }

        /// <summary>
        /// Returns Accepted when the request's quote was cancelled and the reply is not marked
        /// QuoteIntervened. Returns NotNeeded unless the first order was requoted. Otherwise it
        /// waits for the dealer's decision on that order.
        /// </summary>
        private async Task<DealerApprovalResult> TryHandleDealerOrderApproval(ITradeOrder response, ITradeRequest request)
        {
            if (request.Quote is { StatusId: QuoteStatus.Cancelled } && !response.StatusReason.Indicates(OrderStatusReasonCode.QuoteIntervened))
            {
                return DealerApprovalResult.DealerApprovalAccepted;
            }

            var orderDetails = response.Orders.FirstOrDefault();
            if (orderDetails is null || !orderDetails.StatusReason.Indicates(OrderStatusReasonCode.Requoted))
            {
                return DealerApprovalResult.DealerApprovalNotNeeded;
            }

            // ShowDealerApprovalRejectedError throws a TradeErrorException, which the filter below
            // lets pass to HandleTradeResult's catch; any other exception is logged and yields
            // DealerApprovalThrowError.
            try
            {
                OrdersChange changes = await _runDealerApprovalResultAction.ExecuteGuarded(orderDetails.OrderId);
                // Only a DealApproved reason counts as acceptance; any other reason id is
                // translated and thrown as a trade error.
                if (changes.ReasonId.Indicates(OrderStatusReasonCode.DealApproved))
                {
                    return DealerApprovalResult.DealerApprovalAccepted;
                }
                ShowDealerApprovalRejectedError(changes.ReasonId);
                return DealerApprovalResult.DealerApprovalRejected;
            }
            catch (Exception e) when (e is not TradeErrorException)
            {
                // It means dealer didn't approved the deal and we need to show the error
                Logger.Debug(e, "Method: 'Task<DealerApprovalResult> TryHandleDealerOrderApproval(ITradeOrder, ITradeRequest)'. Line: ~345. " + e.Message);
            }
            return DealerApprovalResult.DealerApprovalThrowError;
        }

        /// <summary>
        /// Builds the error from the localized failure title and the translated transaction status
        /// reason for the given id, then always throws.
        /// </summary>
        private void ShowDealerApprovalRejectedError(int approvalResponseReasonId)
        {
            var title = _localizationProvider.GetText("TradeFailedTitle");
            var reasonDescription = _systemValuesRepository.GetTranslation(SystemLookupType.TransactionStatusReason, approvalResponseReasonId);
            throw new TradeErrorException(new TradeErrorPO(title, reasonDescription));
        }
        /// <summary>
        /// A trade counts as successful only with status 1 and a position that is either open or
        /// successfully closed.
        /// </summary>
        private bool IsTradeSuccessful(ITradeOrder response)
        {
            return (response.IsOpen || response.IsSuccessfullyClosed) && response.Status == 1;
        }

        /// <summary>
        /// Returns true when the quote action accepts the reply's quote, false when quote handling
        /// does not apply, and throws when the quote action reports an error.
        /// </summary>
        private async Task<bool> TryHandleDealerQuoteApproval(DealerApprovalResult dealerApprovalResult,
            ITradeOrder response, INewTradeAction.NewTradeParameters parameters)
        {
            // Rejected or errored dealer approval rules out quote handling; the next check also
            // rules out Accepted, so only NotNeeded goes on.
            if (dealerApprovalResult is DealerApprovalResult.DealerApprovalRejected or DealerApprovalResult.DealerApprovalThrowError)
            {
                return false;
            }

            if (dealerApprovalResult != DealerApprovalResult.DealerApprovalNotNeeded)
            {
                return false;
            }

            // A quick trade with a nonzero price adjustment skips quote handling; for example,
            // AdjustPriceValue 0.5 returns false.
            if (parameters.IsQuickTrade && parameters.AdjustPriceValue != decimal.Zero)
            {
                return false;
            }

            // Requires a quote on the reply and a quote request already marked as sent by one of
            // the cancel helpers.
            if (response.Quote == null || !parameters.QuoteProperties.IsRequestSent)
            {
                return false;
            }

            // A null error from the quote action means the quote was accepted; a non-null error is
            // thrown to HandleTradeResult.
            var runQuoteResultActionTradeError = await parameters.QuoteProperties.RunQuoteAction.ExecuteGuarded(response.Quote);
            if (runQuoteResultActionTradeError == null)
            {
                return true;
            }

            throw new TradeErrorException(runQuoteResultActionTradeError);
        }

        /// <summary>
        /// Silent variant of CancelCurrentQuote used by the regular path. It also sets
        /// IsRequestSent so later quote handling can run.
        /// </summary>
        private static void CancelCurrentQuoteSilently(INewTradeAction.NewTradeParameters parameter)
        {
            if (parameter.QuoteProperties == null)
            {
                return;
            }
            parameter.QuoteProperties.CancelQuoteSilently();
            parameter.QuoteProperties.IsRequestSent = true;
        }

        /// <summary>
        /// HandleTradeResult compares only DealerApprovalAccepted directly;
        /// TryHandleDealerQuoteApproval uses the others to decide whether quote handling applies.
        /// </summary>
        private enum DealerApprovalResult
        {
            DealerApprovalNotNeeded = 0,
            DealerApprovalAccepted = 1,
            DealerApprovalRejected = 2,
            DealerApprovalThrowError = 3
        }

        /// <summary>
        /// Carries a presentation error from helper methods up to HandleTradeResult, where it
        /// becomes a Failed result instead of leaving the action.
        /// </summary>
        private class TradeErrorException : Exception
        {
            public TradeErrorException(ITradeErrorPO tradeError)
            {
                TradeError = tradeError;
            }
            public ITradeErrorPO TradeError { get; }
        }
    }
}
