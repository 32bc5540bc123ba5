/*
 * Builds the command that cancels an order through a confirmation action and reacts to its result.
 * The confirmation action gets the same action source as this builder and then runs with the
 * order. A cancelled dialog ends quietly, a failure shows a snackbar, and success runs the view
 * model's CloseToRootCommand. The failure snackbar shows the result's error message when it is
 * long enough, and a localized fallback otherwise.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Orders.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Commands.Orders.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.Models.Orders;
using FenvaRex.Mobile.Core.Payloads.Snackbars;
using FenvaRex.Mobile.Core.Payloads.Snackbars.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using MvvmCross.Commands;
using SOLRIRO.FenvaRex.Common.Extensions;

namespace FenvaRex.Mobile.Core.Commands.Orders;

public class CancelOrderCommandBuilder
    : AsyncGuardedDataContextCommandBuilder<IViewModelBase, IOrder>,
        ICancelOrderCommandBuilder
{
    /// <summary>
    /// Shortest error message that is shown as is; for example an error of "OK" (2 characters)
    /// falls back to the localized text, while "Rejected" (8 characters) is shown.
    /// </summary>
    public const int MinValidMessageLength = 3;

    private readonly ICancelOrderWithConfirmationAction _cancelOrderWithConfirmationAction;
    private readonly ILocalizationProvider _localizationProvider;

    protected override bool ShouldNotifyAboutLongOperation => false;

    public CancelOrderCommandBuilder(
        ICancelOrderWithConfirmationAction cancelOrderWithConfirmationAction,
        ILocalizationProvider localizationProvider)
    {
        _cancelOrderWithConfirmationAction = cancelOrderWithConfirmationAction;
        _localizationProvider = localizationProvider;
    }

    protected override void OnActionSourceAttached(ActionSource actionSource)
    {
        base.OnActionSourceAttached(actionSource);

        // Forwards the action source so that the confirmation action runs under the same source as
        // this command.
        _cancelOrderWithConfirmationAction.AttachActionSource(actionSource);
    }

    protected override async Task ExecuteCommandAction(IOrder item,
        CancellationToken cancellationToken = default)
    {
        CancelOrderActionResult? result = await _cancelOrderWithConfirmationAction.ExecuteGuarded(item);
        // Dialog cancellation is checked first, so a dismissed confirmation neither shows the
        // error snackbar nor closes the screen.
        if (result is { IsDialogCancelled: true })
        {
            return;
        }

        // This test also catches a null result, which then shows the localized fallback message.
        if (result is not { IsSuccessful: true })
        {
            ShowFailedSnackBar(result);
            return;
        }

        await DataContext.CloseToRootCommand.ExecuteAsync();
    }

    private void ShowFailedSnackBar(CancelOrderActionResult? result)
    {
        string message = _localizationProvider["OrderCancellationError"];

        if (result?.TradeOrder != null && IsMessageValid(result))
        {
            message = result.TradeOrder.ErrorMessage;
        }

        // The key "OrderStateChanged" is the same key that OrderSelectedCommandBuilder dismisses
        // before it opens an order, and tapping this snackbar hides the snackbars under that key.
        var payload = new SnackbarPayload
        {
            Message = message,
            Key = "OrderStateChanged",
            ExpiresIn = TimeSpan.FromSeconds(5),
            SnackbarTappedCommand = new MvxAsyncCommand(() =>
            {
                Messenger.Publish(SnackbarMessage.HideSnackbars(this, "OrderStateChanged"), false);
                return Task.CompletedTask;
            })
        };

        Messenger.Publish(SnackbarMessage.ShowSnackbar(this, payload), false);
    }

    private static bool IsMessageValid(CancelOrderActionResult result)
    {
        return !result.TradeOrder.ErrorMessage.IsNullOrEmpty() &&
               result.TradeOrder.ErrorMessage.Length >= MinValidMessageLength;
    }
}
