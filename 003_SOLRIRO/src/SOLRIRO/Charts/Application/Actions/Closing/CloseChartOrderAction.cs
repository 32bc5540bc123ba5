/*
 * Cancels a pending order drawn on a chart after the user confirms in a dialog, and reports the
 * outcome in a snackbar. Execute first checks the market status held on the DataContext, and a
 * Closed market gives ClosingProblems without showing a dialog. TryCancelOrder then asks for
 * confirmation, runs the cancel action, and on success can close back to the root and shows a
 * success snackbar. A null or unsuccessful result shows an error snackbar instead. Only the action
 * source is forwarded to the cancel action.
 */
using System.Threading;
using System.Threading.Tasks;

using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.Orders.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.Payloads.Snackbars;
using FenvaRex.Mobile.Core.Payloads.Snackbars.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Shared.Abstractions.Values;
using System;
using SOLRIRO.Charts.Application.Actions.Closing.Interfaces;
using MapsterMapper;
using SOLRIRO.Charts.Application.ActionsParams.Interfaces;

namespace SOLRIRO.Charts.Application.Actions.Closing;

public class CloseChartOrderAction : GuardedDataContextResultAction<IMarketChartViewModelBase,ICloseChartOrderParam,OrderOnChartClosingState>, ICloseChartOrderAction
{
    private readonly IDialogService _dialogService;
    private readonly IMapper _mapper;
    private readonly ICancelOrderAction _cancelOrderAction;

    public CloseChartOrderAction(IMapper mapper, IDialogService dialogService, ICancelOrderAction cancelOrderAction)
    {
        _mapper = mapper;
        _dialogService = dialogService;
        _cancelOrderAction = cancelOrderAction;
    }

    protected override void OnActionSourceAttached(ActionSource actionSource)
    {
        base.OnActionSourceAttached(actionSource);
        _cancelOrderAction.AttachActionSource(actionSource);
    }

    protected override Task<OrderOnChartClosingState> Execute(ICloseChartOrderParam parameter, CancellationToken cancellationToken = default)
    {
        if (!DoesMarketAllowToClose(DataContext.Market.MarketStatusSummary))
        {
            return Task.FromResult(OrderOnChartClosingState.ClosingProblems);
        }
        return TryCancelOrder(parameter);
    }

    /// <summary>
    /// Only Closed blocks cancellation; every other status lets it go ahead.
    /// </summary>
    private bool DoesMarketAllowToClose(MarketStatusSummary statusSummary) => statusSummary != MarketStatusSummary.Closed;

    private async Task<OrderOnChartClosingState> TryCancelOrder(ICloseChartOrderParam parameter)
    {
        // Declining returns NotClosed without any snackbar.
        var shouldCancel = await ConfirmCancellation(parameter.CloseOrderMessage);
        if(!shouldCancel){
            return OrderOnChartClosingState.NotClosed;
        }
        // The order id is cast to long and wrapped in an OrderId together with the market id.
        var cancelledTradeOrder = await _cancelOrderAction.ExecuteGuarded(new ICancelOrderAction.Parameter(new OrderId((long)parameter.OrderId),parameter.MarketId));

        if(cancelledTradeOrder is not null){
            // Either a cancelled or a closed order counts as success.
            if (cancelledTradeOrder.IsSuccessfullyCancelled || cancelledTradeOrder.IsSuccessfullyClosed)
            {
                // Runs before the snackbar is published, and only when the parameter asks for it.
                NavigateToRootIfNecessary(parameter.ShouldNavigateBackOnSuccess);

                var key = parameter.Source == CloseChartOrderSource.Confirmation
                              ? "OrderHasBeenCancelledFromConfirmation"
                              : "OrderHasBeenCancelled";

                var message = LocalizationProvider["OrderHasBeenDeletedSnackbarMessage"];
                ShowSnackbarMessage(key, message);
                
                return OrderOnChartClosingState.Closed;
            }
        }

        // Reached for a null result or one that is neither cancelled nor closed. It always uses
        // the plain key, whatever the source.
        ShowSnackbarMessage("OrderHasBeenCancelled", LocalizationProvider["DeleteOrderError"]);
        return OrderOnChartClosingState.ClosingProblems;
    }

    private async Task<bool> ConfirmCancellation(string message)
    {
        var dialog = DialogBuilder.Builder
                        .AddTitle(LocalizationProvider["CancelOrderCommandBuilderDeleteOrderTitle"])
                        .AddMessage(message)
                        .AddFirstButton(LocalizationProvider["Delete"])
                        .AddSecondButton(LocalizationProvider["Cancel"])
                        .Create();
        
        var result = await _dialogService.ShowDialog(dialog);
        return result.Option == DialogOption.First;
    }
    
    /// <summary>
    /// Publishes a snackbar that expires after five seconds. The key is sent with it in the
    /// payload.
    /// </summary>
    private void ShowSnackbarMessage(string key, string message)
    {
        var payload = new SnackbarPayload
        {
            Key = key,
            Message = message,
            ExpiresIn = TimeSpan.FromSeconds(5)
        };

        Messenger.Publish(SnackbarMessage.ShowSnackbar(this, payload), false);
    }
    
    private void NavigateToRootIfNecessary(bool shouldNavigateBackOnSuccess)
    {
        if (shouldNavigateBackOnSuccess)
        {
            // The null-conditional call does nothing when CloseToRootCommand is null.
            DataContext.CloseToRootCommand?.Execute();
        }
    }
}
