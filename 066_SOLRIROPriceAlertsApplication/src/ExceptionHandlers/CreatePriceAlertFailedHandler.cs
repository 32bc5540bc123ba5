/*
 * Turns failures from the create and update commands into text on the details view model's
 * AlertError. When the response body contains the alerts-limit error code, the limit message is
 * shown. Any other exception gets a create or update message, chosen by the view model's State.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.ExceptionHandlers.Attributes;
using FenvaRex.Mobile.Core.ExceptionHandlers.Base;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using Refit;
using SOLRIRO.PriceAlerts.Application.Commands.Interfaces;
using SOLRIRO.PriceAlerts.Application.ViewModels.Interfaces;
using SOLRIRO.PriceAlerts.Contracts.Enums;

namespace SOLRIRO.PriceAlerts.Application.ExceptionHandlers;

[ExceptionHandlerFor(
    typeof(ICreatePriceAlertCommandBuilder),
    typeof(IUpdatePriceAlertCommandBuilder))]
public class CreatePriceAlertFailedHandler : ContextExceptionHandler<Exception, IPriceAlertDetailsViewModel>
{
    private const string AlertsAmountLimitReachedErrorCode = "\"ErrorCode\":12009";
    private readonly ILocalizationProvider _localizationProvider;

    public CreatePriceAlertFailedHandler(ILocalizationProvider localizationProvider)
    {
        _localizationProvider = localizationProvider;
    }

    public override Task Handle(IExceptionHandlingAction<Exception> exceptionHandlingAction)
    {
        // If the context target cannot be obtained, nothing is set and the method still completes.
        if (Context.TryGetTarget(out IPriceAlertDetailsViewModel priceAlertDetailsViewModel))
        {
            // A failure that is not an ApiException gives null here and falls through to the
            // generic message.
            var error = (exceptionHandlingAction?.Exception as ApiException)?.Content;

            // This is a plain substring match on the raw response body, including the quotes and
            // colon in the constant.
            if (error is not null && error.Contains(AlertsAmountLimitReachedErrorCode))
            {
                // Uses the literal 20, the same value AddPriceAlertCommandBuilder uses as its
                // limit; the two are separate constants in the code.
                priceAlertDetailsViewModel.AlertError = _localizationProvider.GetText("YouReachedMaxPriceAlertsAmountFormat", 20);
            }
            else
            {
                priceAlertDetailsViewModel.AlertError = priceAlertDetailsViewModel.State == State.Create ? _localizationProvider["AlertErrorDuringCreating"] : _localizationProvider["AlertErrorDuringUpdating"];
            }
        }
        
        return Task.CompletedTask;
    }
}
