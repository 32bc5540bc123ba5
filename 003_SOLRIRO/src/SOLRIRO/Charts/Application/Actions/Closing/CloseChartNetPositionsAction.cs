/*
 * Closes the positions shown on a market chart after the user confirms in a dialog, then refreshes
 * the open positions and trades history pools and reports the outcome in a snackbar. Execute asks
 * for confirmation, checks the latest market status from the price observer, publishes a busy
 * message and stops active-order update reactions. It then hands the first position aggregate to
 * either the same-direction or the multi-direction close action. Finally re-enables the update
 * reactions and publishes the finished message. A same-direction close that needs a quote or
 * dealer approval is passed to a navigation action and yields WentToStub, which suppresses the
 * snackbar.
 */
using System.Threading;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;

using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;

using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.Messenger.Messages.Base;
using FenvaRex.Mobile.Core.Messenger.Messages.Positions;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.Payloads.Snackbars.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Processors.Interfaces;

using FenvaRex.Domain.Values;
using FenvaRex.Domain.Pools.Interfaces;

using SOLRIRO.Charts.Application.Actions.Closing.Interfaces;
using SOLRIRO.Trading.Contract.Actions;
using SOLRIRO.Charts.Application.ActionsParams.Interfaces;
using SOLRIRO.Charts.Contracts.Models;
using SOLRIRO.Markets.Contracts.Services;

namespace SOLRIRO.Charts.Application.Actions.Closing;

public class CloseChartNetPositionsAction : CloseChartPositionActionBase<IMarketChartViewModelBase,ICloseChartNetPositionsParam>, ICloseChartNetPositionsAction
{
    private readonly IActiveOrdersLightstreamerUpdatesListenerProcessor _activeOrdersLightstreamerUpdatesListenerProcessor;
    private readonly IOpenPositionsPool _openPositionsPool;
    private readonly ITradesHistoryPool _tradesHistoryPool;
    private readonly ICloseSameDirectionPositionsAction _closeSameDirectionPositionsAction;
    private readonly ICloseMultiDirectionPositionsAction _closeMultiDirectionPositionsAction;
    private readonly IDialogService _dialogService;
    private readonly IMarketPriceObserver _marketPriceObserver;
    private readonly INavigateToClosePositionAction _navigateToClosePositionAction;

    public CloseChartNetPositionsAction(IDialogService dialogService, IActiveOrdersLightstreamerUpdatesListenerProcessor activeOrdersLightstreamerUpdatesListenerProcessor, IOpenPositionsPool openPositionsPool, ITradesHistoryPool tradesHistoryPool, ICloseSameDirectionPositionsAction closeSameDirectionPositionsAction, ICloseMultiDirectionPositionsAction closeMultiDirectionPositionsAction, INavigateToClosePositionAction navigateToClosePositionAction, IMarketPriceObserver marketPriceObserver)
    {
        _activeOrdersLightstreamerUpdatesListenerProcessor = activeOrdersLightstreamerUpdatesListenerProcessor;
        _openPositionsPool = openPositionsPool;
        _tradesHistoryPool = tradesHistoryPool;
        _closeSameDirectionPositionsAction = closeSameDirectionPositionsAction;
        _closeMultiDirectionPositionsAction = closeMultiDirectionPositionsAction;
        _navigateToClosePositionAction = navigateToClosePositionAction;
        _marketPriceObserver = marketPriceObserver;
        _dialogService = dialogService;
    }

    /// <summary>
    /// Forwards the attached source to both child close actions, so any close this action triggers
    /// reports the same source.
    /// </summary>
    protected override void OnActionSourceAttached(ActionSource actionSource)
    {
        base.OnActionSourceAttached(actionSource);
        _closeSameDirectionPositionsAction.AttachActionSource(actionSource);
        _closeMultiDirectionPositionsAction.AttachActionSource(actionSource);
    }

    /// <summary>
    /// Forwards the invocation origin to both child close actions, like the action source above.
    /// </summary>
    protected override void OnInvocationOriginAttached(InvocationOrigin invocationOrigin)
    {
        base.OnInvocationOriginAttached(invocationOrigin);
        _closeSameDirectionPositionsAction.AttachInvocationOrigin(invocationOrigin);
        _closeMultiDirectionPositionsAction.AttachInvocationOrigin(invocationOrigin);
    }

    /// <summary>
    /// Returns NotClosed if the user declines and ClosingProblems if the market status rejects
    /// closing; in neither case is the busy message published. Otherwise it returns the state from
    /// TryCloseAllPositions.
    /// </summary>
    protected override async Task<OrderOnChartClosingState> Execute(ICloseChartNetPositionsParam parameter, CancellationToken cancellationToken = default)
    {
        var positionsAggregates = parameter.ChartPositions;
        if(!await ShouldClosePositions(positionsAggregates)){
            return OrderOnChartClosingState.NotClosed;
        }

        // Reads a fresh market price for its status summary instead of the status held on
        // DataContext.Market.
        var marketPrice = await _marketPriceObserver.GetMarketPrice(DataContext.Market.Id);
        if (!DoesMarketAllowToClose(marketPrice.MarketStatusSummary))
        {
            return OrderOnChartClosingState.ClosingProblems;
        }

        Messenger.Publish(RunningAsyncOperationMessage.Started(this, RetrieveBusyHandlerType()), false);
        // Active-order updates are ignored while the close runs; Finally sets this flag back to
        // true.
        _activeOrdersLightstreamerUpdatesListenerProcessor.ShouldReactOnUpdates = false;

        var closingState = await TryCloseAllPositions(parameter);
        
        // Both pools are refreshed whatever the closing state, so the lists also reflect a partial
        // close.
        await _openPositionsPool.Refresh();
        await _tradesHistoryPool.Refresh();
        
        // WentToStub means the close-position navigation took over, so no result snackbar is shown
        // here.
        if(closingState != OrderOnChartClosingState.WentToStub){
            // IsSingle of the first aggregate picks between the one-position and all-positions
            // texts.
            ShowResult(closingState == OrderOnChartClosingState.Closed, positionsAggregates.First().IsSingle, parameter.Source);
        }
        return closingState;
    }

    protected override Task Finally(ICloseChartNetPositionsParam parameter)
    {
        _activeOrdersLightstreamerUpdatesListenerProcessor.ShouldReactOnUpdates = true;
        Messenger.Publish(RunningAsyncOperationMessage.Finished(this, RetrieveBusyHandlerType()), false);
        return base.Finally(parameter);
    }

    private async Task<OrderOnChartClosingState> TryCloseAllPositions(ICloseChartNetPositionsParam parameter)
    {
        // Only the first ChartPositions aggregate is closed, even if the parameter holds more than
        // one.
        var closeChartPositions = parameter.ChartPositions.FirstOrDefault();
        var market = closeChartPositions.Market;

        // Positions in one direction go out as a single request with the close direction and total
        // quantity. Mixed positions send the sell and buy sides with their own quantities and ids.
        if(closeChartPositions.IsOneDirection){
            var positionIds = closeChartPositions.Ids;

            var response = await _closeSameDirectionPositionsAction.ExecuteGuarded(ICloseSameDirectionPositionsAction.Parameter.WithoutPriceAdjustment(market.Id, closeChartPositions.CloseOrderDirection, positionIds, closeChartPositions.Quantity, closeChartPositions.OrderDirection));
            // The raw response is wrapped so the handler can read the quote, dealer-approval and
            // success flags together with the position ids.
            var responseMessage = new PositionsCloseResponseMessage(this, market, response.TradeOrder, response.PositionDirection, positionIds);
            return HandleSameDirectionPositionsActionResponse(responseMessage);
        }else{
            var multiDirectionResponse = await _closeMultiDirectionPositionsAction.ExecuteGuarded(ICloseMultiDirectionPositionsAction.Parameter.WithoutPriceAdjustment(market.Id, closeChartPositions.GetSellPositionsQuantity(), closeChartPositions.GetSellPositionsIds(), closeChartPositions.GetBuyPositionsQuantity(), closeChartPositions.GetBuyPositionsIds()));
            
            // Both legs must report IsSuccessfullyClosed. A null response or a missing or failed
            // leg gives ClosingProblems, never NotClosed. For example, buy closed and sell null
            // gives ClosingProblems.
            if(multiDirectionResponse?.BuyTradeOrder?.IsSuccessfullyClosed == true && multiDirectionResponse.SellTradeOrder?.IsSuccessfullyClosed == true){
                return OrderOnChartClosingState.Closed;
            }else{
                return OrderOnChartClosingState.ClosingProblems;
            }
        }
    }

    /// <summary>
    /// The dialog text depends on whether the first aggregate is a single position. The method
    /// returns true only when the first (accept) button is chosen; "No" or any other option gives
    /// false.
    /// </summary>
    private async Task<bool> ShouldClosePositions(IEnumerable<ChartPositions> positionsAggregates)
    {
        string title;
        string message;
        string acceptButtonText;

        if (positionsAggregates.First().IsSingle)
        {
            title = LocalizationProvider["ClosePosition"];
            message = LocalizationProvider["QuickClosePositionConfirmationMessage"];
            acceptButtonText = LocalizationProvider["Yes"];
        }
        else
        {
            title = LocalizationProvider["CloseAllPositions"];
            message = LocalizationProvider["AreYouSureToCloseAllPositions"];
            acceptButtonText = LocalizationProvider["CloseAll"];
        }

        var dialog = DialogBuilder.Builder.AddTitle(title).AddMessage(message).AddFirstButton(acceptButtonText)
                                  .AddSecondButton(LocalizationProvider["No"]).Create();
        var result = await _dialogService.ShowDialog(dialog);
        return result.Option == DialogOption.First;
    }

    /// <summary>
    /// The snackbar key depends only on the source: Confirmation gets its own key, and every other
    /// source shares the plain one. The text comes from the success and single-position flags.
    /// </summary>
    private void ShowResult(bool success, bool isOnePositionClosed, CloseChartOrderSource source)
    {
        var key = source == CloseChartOrderSource.Confirmation
                      ? "PositionClosedSuccessfullyFromConfirmation"
                      : "PositionClosedSuccessfully";

        // Unsuccessful with several positions falls to the default branch. For example, success
        // false and isOnePositionClosed false gives "SomePositionsWereNotClosed".
        var message = (success, isOnePositionClosed) switch
        {
            (true, true) => "PositionClosedSuccessfully",
            (true, false) => "AllPositionsClosedSuccessfully",
            (false, true) => "PositionClosedUnsuccessfully",
            _ => "SomePositionsWereNotClosed"
        };

        ShowSnackbarMessage(key, LocalizationProvider[message]);
    }

    /// <summary>
    /// Maps a same-direction close response to a closing state. Quote or dealer-approval checks
    /// come first, then success, then the error text.
    /// </summary>
    private OrderOnChartClosingState HandleSameDirectionPositionsActionResponse(PositionsCloseResponseMessage response)
    {
        if (response.IsQuoteRequested || response.IsDealerApprovalNeeded)
        {
            var parameters = new ClosePositionsPrepareParams(response.PositionIds, response.Market, null, response);
            // The navigation call's result is discarded, so WentToStub is returned without waiting
            // for the navigation to finish.
            _navigateToClosePositionAction.ExecuteGuarded(parameters);
            return OrderOnChartClosingState.WentToStub;
        }
        
        if (response.IsSuccessful) return OrderOnChartClosingState.Closed;

        // A failure that carries an error message gives ClosingProblems. A failure with a null or
        // empty message gives NotClosed.
        var areErrorMessagesNotEmpty = !string.IsNullOrEmpty(response.TradeOrderResponse.ErrorMessage);
        return areErrorMessagesNotEmpty ? OrderOnChartClosingState.ClosingProblems : OrderOnChartClosingState.NotClosed;
    }
}
