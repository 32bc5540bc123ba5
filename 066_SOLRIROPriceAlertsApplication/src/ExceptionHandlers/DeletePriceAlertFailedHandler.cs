/*
 * Reports a failed deletion from the delete-with-undo command as a snackbar with a localized error
 * message, published through the messenger. This class handles only ApiException failures.
 */
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.ExceptionHandlers.Attributes;
using FenvaRex.Mobile.Core.ExceptionHandlers.Base;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.Payloads.Snackbars;
using MvvmCross.Plugin.Messenger;
using Refit;
using SOLRIRO.PriceAlerts.Application.Commands.Interfaces;

namespace SOLRIRO.PriceAlerts.Application.ExceptionHandlers;

[ExceptionHandlerFor(typeof(IDeleteWithUndoPriceAlertCommandBuilder))]
public class DeletePriceAlertFailedHandler : ExceptionHandler<ApiException>
{
    private readonly IMvxMessenger _mvxMessenger;
    private readonly ILocalizationProvider _localizationProvider;

    public DeletePriceAlertFailedHandler(IMvxMessenger mvxMessenger,
        ILocalizationProvider localizationProvider)
    {
        _mvxMessenger = mvxMessenger;
        _localizationProvider = localizationProvider;
    }
    
    public override Task Handle(IExceptionHandlingAction<ApiException> exceptionHandlingAction)
    {
        // Lasts four seconds, one less than the creation snackbar, and shares its
        // "AlertHasBeenUpdated" key.
        var snackbarPayload = new SnackbarPayload
        {
            Key = "AlertHasBeenUpdated",
            Message = _localizationProvider["DeletePriceAlertError"],
            ExpiresIn = TimeSpan.FromSeconds(4)
        };
        _mvxMessenger.Publish(SnackbarMessage.ShowSnackbar(this, snackbarPayload));
        
        // Completes at once; publishing the snackbar is the only effect.
        return Task.CompletedTask;
    }
}
