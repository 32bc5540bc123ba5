/*
 * Drops an in-progress quote once its time has run out and tells the user with a snackbar. Nothing
 * happens when no quote is in progress. Otherwise the quote values are reset first, and only then
 * is the snackbar requested through the messenger. The snackbar expires after five seconds, and a
 * tap dismisses it by the same key it was shown with.
 */
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.Extensions.MessengerExtensions;
using FenvaRex.Mobile.Core.Payloads.Snackbars;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;

namespace FenvaRex.Mobile.Core.Actions.Trade;

public class CancelQuoteWithSnackbarAction(IMvxMessenger messenger)
    : GuardedDataContextAction<IQuoteHandler>, ICancelQuoteWithSnackbarAction
{
    private readonly IMvxMessenger _messenger = messenger;

    protected override async Task Execute(CancellationToken cancellationToken = default)
    {
        // Guard so that a repeated or late call cannot reset values or raise a second snackbar
        // when no quote is running.
        if (!DataContext.IsQuotingInProgress)
        {
            return;
        }

        await DataContext.ResetValues();

        _messenger.RequestDisplayingSnackbar(
            this,
            new SnackbarPayload
            {
                Message = LocalizationProvider["QuoteTimeExpired"],
                Key = "QuoteTimeExpired",
                ExpiresIn = TimeSpan.FromSeconds(5),
                DismissOnAnyTouch = true,
                SnackbarTappedCommand = new MvxAsyncCommand(() =>
                {
                    // Dismissal is matched by key, so this string must stay equal to the Key set
                    // on the payload above.
                    _messenger.RequestDismissingSnackbar(this, "QuoteTimeExpired");
                    return Task.CompletedTask;
                })
            });
    }
}
