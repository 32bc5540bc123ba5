/*
 * Asks the user in a dialog to confirm cancelling an order, and only on confirmation passes the
 * cancellation to the injected cancel-order action, timing that call with the performance KPI
 * service. A successful cancellation publishes a snackbar message through the messenger. A
 * declined dialog returns a result without calling the cancel action. Execute drives the sequence:
 * ConfirmCancellation, then CancelOrder, which in turn calls ShowOrderDeletedSnackbarMessage.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.Orders.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.Models.Orders;
using FenvaRex.Mobile.Core.Payloads.Snackbars;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.PerformanceKPI.Interfaces;
using MvvmCross.Localization;
using MvvmCross.Plugin.Messenger;
using SOLRIRO.Shared.Abstractions.Values;

namespace FenvaRex.Mobile.Core.Actions.Orders;

public class CancelOrderWithConfirmationAction
    : GuardedResultAction<IOrder, CancelOrderActionResult>, ICancelOrderWithConfirmationAction
{
    private readonly ICancelOrderAction _cancelOrderAction;
    private readonly IDialogService _dialogService;
    private readonly IMvxMessenger _messenger;
    private readonly IPerformanceKPIService _performanceKpiService;
    public CancelOrderWithConfirmationAction(ICancelOrderAction cancelOrderAction, IDialogService dialogService, IMvxMessenger messenger, IPerformanceKPIService performanceKpiService)
    {
        _cancelOrderAction = cancelOrderAction;
        _dialogService = dialogService;
        _messenger = messenger;
        _performanceKpiService = performanceKpiService;
    }

    /// <summary>
    /// Overrides the base setting so Execute is not requested to run on a background thread, since
    /// it opens a dialog.
    /// </summary>
    protected override bool ShouldRunOnBackgroundThread => false;

    protected override async Task<CancelOrderActionResult> Execute(IOrder parameter,
        CancellationToken cancellationToken = new())
    {
        var confirmation = await ConfirmCancellation().ConfigureAwait(false);

        // A declined dialog ends here, so neither the KPI timer nor the cancel action is touched.
        if (!confirmation) return new CancelOrderActionResult(false, true);
        // The deal-time measurement covers only the cancel call, not the time the user spends in
        // the dialog.
        _performanceKpiService.StartMeasureDealTime();
        var result = await CancelOrder(parameter);
        _performanceKpiService.EndMeasureDealTime();
        return result;
    }

    private async Task<CancelOrderActionResult> CancelOrder(IOrder order)
    {
        var result = await _cancelOrderAction.ExecuteGuarded(
            new ICancelOrderAction.Parameter(new OrderId(order.OrderId), order.Market.Id));
        // The property pattern is also false for a null result, so the snackbar appears only for a
        // non-null result that reports a successful cancellation; the wrapped result is returned
        // either way.
        if (result is {IsSuccessfullyCancelled: true})
        {
            ShowOrderDeletedSnackbarMessage();
        }
        return new CancelOrderActionResult(result);
    }

    private void ShowOrderDeletedSnackbarMessage()
    {
        var snackbarPayload = new SnackbarPayload
        {
            Key = "OrderHasBeenCancelled",
            Message = LocalizationProvider["OrderHasBeenDeletedSnackbarMessage"],
            ExpiresIn = TimeSpan.FromSeconds(5)
        };
        _messenger.Publish(SnackbarMessage.ShowSnackbar(this, snackbarPayload));
    }

    private async Task<bool> ConfirmCancellation()
    {
        var dialog = DialogBuilder.Builder.AddTitle(LocalizationProvider["CancelOrderCommandBuilderDeleteOrderTitle"])
            .AddMessage(LocalizationProvider["CancelOrderCommandBuilderDeleteOrderMessage"])
            .AddFirstButton(LocalizationProvider["Delete"])
            .AddSecondButton(LocalizationProvider["Cancel"])
            .AddStyle(Enums.UILibrary.Styles.DialogStyle.ConfirmWagerBet).Create();

        var result = await _dialogService.ShowDialog(dialog);
        // Only the first button, labelled with the Delete text, counts as confirmation; the second
        // button or any other option yields false.
        return result.Option == DialogOption.Option1;
    }
}
