/*
 * Saves the edits made on a price alert details view model. CanExecute gates the command on the
 * validator's Update rule set. Executing copies the edited values onto a clone of the alert, saves
 * it and writes the returned id back to the view model. It then runs the notification confirmation
 * action, closes the screen, shows an alert-updated snackbar and reports a positive action to the
 * in-app review service. When the data context is attached, it is also set as the ExceptionGuard
 * context for CreatePriceAlertFailedHandler.
 */
using FenvaRex.Domain;
using FenvaRex.Domain.Extensions;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Enums.PushNotifications;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.Payloads.Snackbars;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FluentValidation;
using MvvmCross.Navigation;
using SOLRIRO.FenvaRex.Common.Exceptions;
using SOLRIRO.PriceAlerts.Application.Actions;
using SOLRIRO.PriceAlerts.Application.Commands.Interfaces;
using SOLRIRO.PriceAlerts.Application.ExceptionHandlers;
using SOLRIRO.PriceAlerts.Application.Factories.Interfaces;
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;
using SOLRIRO.PriceAlerts.Application.Repositories;
using SOLRIRO.PriceAlerts.Application.Storage;
using SOLRIRO.PriceAlerts.Application.Validators;
using SOLRIRO.PriceAlerts.Application.ViewModels.Interfaces;
using SOLRIRO.Shared.Abstractions.Factories;
using SOLRIRO.Shared.Abstractions.Services;

namespace SOLRIRO.PriceAlerts.Application.Commands;

public class UpdatePriceAlertCommandBuilder
    : AsyncGuardedDataContextCommandBuilder<IPriceAlertDetailsViewModel>, IUpdatePriceAlertCommandBuilder
{
    private readonly IPriceAlertsRepository _priceAlertsRepository;
    private readonly IFormattedDecimalFactory _formattedDecimalFactory;
    private readonly IMvxNavigationService _navigationService;
    private readonly PriceAlertNotificationConfirmationTriggerAction _priceAlertNotificationConfirmationTriggerAction;
    private readonly IPriceAlertsStorage _priceAlertsStorage;
    private readonly IInAppReviewService _inAppReviewService;
    private readonly IValidator<IPriceAlertDetailsViewModel> _validator;

    public UpdatePriceAlertCommandBuilder(
        IPriceAlertsRepository priceAlertsRepository,
        IFormattedDecimalFactory formattedDecimalFactory,
        IPriceAlertValidatorFactory priceAlertValidatorFactory,
        IMvxNavigationService navigationService,
        PriceAlertNotificationConfirmationTriggerAction
            priceAlertNotificationConfirmationTriggerAction,
        IPriceAlertsStorage priceAlertsStorage,
        IInAppReviewService inAppReviewService)
    {
        _priceAlertsRepository = priceAlertsRepository;
        _formattedDecimalFactory = formattedDecimalFactory;
        _navigationService = navigationService;
        _priceAlertNotificationConfirmationTriggerAction = priceAlertNotificationConfirmationTriggerAction;
        _priceAlertsStorage = priceAlertsStorage;
        _inAppReviewService = inAppReviewService;
        // The validator is created once here and reused by every CanExecute call.
        _validator = priceAlertValidatorFactory.Create();
    }

    protected override void OnDataContextAttached(IPriceAlertDetailsViewModel dataContext)
    {
        base.OnDataContextAttached(dataContext);
        ExceptionGuard.SetContextFor<CreatePriceAlertFailedHandler>(dataContext!);
    }

    protected override async Task ExecuteCommandAction(CancellationToken cancellationToken = default)
    {
        var priceAlert = PreparePriceAlertForUpdating();

        // If saving throws, nothing later runs: the screen stays open and no snackbar is
        // published.
        var alertId = await _priceAlertsRepository.SavePriceAlert(priceAlert, cancellationToken);

        // The id returned by the repository replaces the view model's AlertId.
        DataContext.AlertId = alertId;

        await ShowNotificationConfirmationIfRequired();

        // The confirmation action is awaited before the screen closes, and the snackbar is
        // published only after Close completes.
        await _navigationService.Close(DataContext, cancellationToken);

        ShowUpdateAlertConfirmationSnackbarMessage();

        await _inAppReviewService.HandlePositiveAction();
    }

    protected override bool CanExecute()
    {
        // Validation runs on every call, even when base.CanExecute() returns false, because its
        // result is computed before the && check.
        var validationResult = _validator.Validate(DataContext, options =>
        {
            options.IncludeRuleSets(PriceAlertValidator.RuleSets.Update);
        });

        return base.CanExecute() && validationResult.IsValid;
    }

    private IPriceAlert PreparePriceAlertForUpdating()
    {
        if (DataContext.AlertPrice is null)
        {
            // Throws when AlertPrice is null instead of building an alert without a price.
            throw new CiException($"{nameof(DataContext.AlertPrice)} cannot be null on this step");
        }

        // The edits are written to the object returned by Clone, not to DataContext.Alert itself.
        var priceAlert = DataContext.Alert.Clone();
        // FillRate is built from AlertPrice using the market's price precision and its fractional
        // pip superscript index.
        priceAlert.FillRate = _formattedDecimalFactory.CreatePrice(
            DataContext.AlertPrice,
            DataContext.Market.GetPricePrecision(),
            DataContext.Market.FractionalPipSuperscriptIndex
        );
        // The expiry type and the expiry date both come from the same expiration option.
        priceAlert.Expiry = DataContext.PriceAlertExpirationTypeOption.ExpiryType;
        priceAlert.Direction = DataContext.MarketDirectionSelection.Direction;
        priceAlert.ExpiryDate = DataContext.PriceAlertExpirationTypeOption.ExpiryDateTimeUtc;
        priceAlert.Criterion = DataContext.AlertCriterion;
        // The notification method comes from stored settings, not from the view model.
        priceAlert.NotificationMethod = _priceAlertsStorage.GetNotificationSettings();

        return priceAlert;
    }

    private void ShowUpdateAlertConfirmationSnackbarMessage()
    {
        // This snackbar has no button or commands, only a message and a 5-second expiry.
        var snackbarPayload =
            new SnackbarPayload
            {
                Key = "AlertHasBeenUpdated",
                Message = DataContext.LocalizationProvider["AlertUpdated"],
                ExpiresIn = TimeSpan.FromSeconds(5)
            };

        Messenger.Publish(SnackbarMessage.ShowSnackbar(this, snackbarPayload));
    }

    /// <summary>
    /// Passes NotificationConfirmationSource.Alerts and no cancellation token.
    /// </summary>
    private Task ShowNotificationConfirmationIfRequired()
        => _priceAlertNotificationConfirmationTriggerAction.ExecuteGuarded(NotificationConfirmationSource.Alerts);
}
