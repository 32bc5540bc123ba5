/*
 * Creates a new price alert from the details screen's view model. It may first show a notification
 * confirmation, then builds the alert from the view model's fields and the stored notification
 * settings. It then saves the alert, records analytics, closes the screen, shows a confirmation
 * snackbar and finishes with the in-app review step. CanExecute gates the command on the
 * validator's Create rule set. OnDataContextAttached points CreatePriceAlertFailedHandler at the
 * same view model, so failures are reported on that screen.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions.EnumExtensions;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Extensions.NavigationServiceExtensions;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.Payloads.Snackbars;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using FluentValidation;
using FluentValidation.Internal;
using MvvmCross.Plugin.Messenger;
using SOLRIRO.FenvaRex.Common.Exceptions;
using SOLRIRO.PriceAlerts.Application.Commands.Interfaces;
using SOLRIRO.PriceAlerts.Application.Enums;
using SOLRIRO.PriceAlerts.Application.Factories.Interfaces;
using SOLRIRO.PriceAlerts.Application.Storage;
using SOLRIRO.PriceAlerts.Application.Validators;
using SOLRIRO.PriceAlerts.Application.ViewModels.Interfaces;
using SOLRIRO.PriceAlerts.Application.Repositories;
using SOLRIRO.PriceAlerts.Contracts.NavigationParams;
using SOLRIRO.PriceAlerts.Contracts;
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;
using SOLRIRO.PriceAlerts.Application.Actions;
using FenvaRex.Mobile.Core.Enums.PushNotifications;
using SOLRIRO.Shared.Abstractions.Services;

namespace SOLRIRO.PriceAlerts.Application.Commands;

public class CreatePriceAlertCommandBuilder: AsyncGuardedDataContextCommandBuilder<IPriceAlertDetailsViewModel>, ICreatePriceAlertCommandBuilder
{
    /// <summary>
    /// Passed to the factory as the alert id, because the alert has not yet been saved when it is
    /// built.
    /// </summary>
    private const int UnspecifiedAlertId = 0;
    
    private readonly IPriceAlertsRepository _priceAlertsRepository;
    private readonly IPriceAlertFactory _priceAlertFactory;
    private readonly IValidator<IPriceAlertDetailsViewModel> _validator;
    private readonly IUserRepository _userRepository;
    private readonly IExtendedMvxNavigationService _navigationService;
    private readonly IAnalyticsService _analyticsService;
    private readonly IInAppReviewService _inAppReviewService;
    private readonly PriceAlertNotificationConfirmationTriggerAction _priceAlertNotificationConfirmationTriggerAction;
    private readonly IPriceAlertsStorage _priceAlertsStorage;

    public CreatePriceAlertCommandBuilder(IPriceAlertsRepository priceAlertsRepository,
        IPriceAlertFactory priceAlertFactory,
        IPriceAlertValidatorFactory priceAlertValidatorFactory,
        IUserRepository userRepository,
        IExtendedMvxNavigationService navigationService,
        IAnalyticsService analyticsService,
        PriceAlertNotificationConfirmationTriggerAction priceAlertNotificationConfirmationTriggerAction,
        IPriceAlertsStorage priceAlertsStorage,
        IInAppReviewService inAppReviewService) 
    {
        _priceAlertsRepository = priceAlertsRepository;
        _priceAlertFactory = priceAlertFactory;
        _userRepository = userRepository;
        _navigationService = navigationService;
        _analyticsService = analyticsService;
        _priceAlertNotificationConfirmationTriggerAction = priceAlertNotificationConfirmationTriggerAction;
        _priceAlertsStorage = priceAlertsStorage;
        _inAppReviewService = inAppReviewService;

        // One validator is created per command builder and reused for every CanExecute check.
        _validator = priceAlertValidatorFactory.Create();
    }

    protected override void OnDataContextAttached(IPriceAlertDetailsViewModel dataContext)
    {
        base.OnDataContextAttached(dataContext);
        // Registers the attached view model as the context for CreatePriceAlertFailedHandler,
        // which writes its error text into that view model's AlertError.
        ExceptionGuard.SetContextFor<ExceptionHandlers.CreatePriceAlertFailedHandler>(dataContext);
    }

    protected override async Task ExecuteCommandAction(CancellationToken cancellationToken = default)
    {
        // Runs before any state changes, so the confirmation appears before the flag is raised or
        // the alert is built.
        await ShowNotificationConfirmationIfRequired();
        
        DataContext.AlertIsBeingCreated = true;

        // Throws CiException when AlertPrice is null; by then the flag is already true and nothing
        // has been saved.
        var priceAlert = PreparePriceAlertForCreating();

        // If saving throws, none of the following lines run: no analytics event is sent, the
        // screen stays open and no snackbar is shown.
        await _priceAlertsRepository.SavePriceAlert(priceAlert, cancellationToken);
        _analyticsService.TrackPriceAlertCreated(priceAlert.Direction, priceAlert.Market.MarketUnderlyingTypeName, priceAlert.Market.Name);

        // Closes the details screen with a PriceAlertDetailsResult of (false, true), before the
        // snackbar is published and before the in-app review step.
        await _navigationService.Close(DataContext, new PriceAlertDetailsResult(false, true), cancellationToken);
        ShowAlertCreatedSnackbarMessage();
        
        await _inAppReviewService.HandlePositiveAction();
    }

    protected override void Finally()
    {
        base.Finally();

        // Clears the flag raised in ExecuteCommandAction, which that method itself never resets.
        DataContext.AlertIsBeingCreated = false;
    }

    protected override bool CanExecute()
    {
        // Limits validation to the Create rule set of PriceAlertValidator; other rule sets are not
        // run here.
        var validatorOptions = new Action<ValidationStrategy<IPriceAlertDetailsViewModel>>((options) => options.IncludeRuleSets(PriceAlertValidator.RuleSets.Create));
        var validationResult = _validator.Validate(DataContext, validatorOptions);

        // The validator has already run on every call by this point, even when base.CanExecute()
        // returns false.
        return base.CanExecute() && validationResult.IsValid;
    }

    private IPriceAlert PreparePriceAlertForCreating()
    {
        if (!DataContext.AlertPrice.HasValue)
        {
            throw new CiException($"{nameof(DataContext.AlertPrice)} cannot be null on this step");
        }

        var direction = DataContext.MarketDirectionSelection.Direction;
        // May be null, and a null setting is passed to the factory unchanged.
        var notificationType = _priceAlertsStorage.GetNotificationSettings();

        string? emailAddress = null;
        // An email is attached only when a notification setting exists and is none of push, SMS or
        // SMS plus push. Example: Sms leaves emailAddress null, while a setting outside those
        // three, with a personal address on file, attaches that address.
        if (notificationType is not null && notificationType.Value.IsNoneOf(
            AlertNotificationMethod.PushNotification, 
            AlertNotificationMethod.Sms, 
            AlertNotificationMethod.SmsAndPushNotification))
        {
            var personalEmailAddress = _userRepository.GetUser()?.AccountInformation?.PersonalEmailAddress;
            // A missing user, missing account information or an empty address all leave
            // emailAddress null.
            if (!string.IsNullOrEmpty(personalEmailAddress))
            {
                emailAddress = personalEmailAddress;
            }
        }

        return _priceAlertFactory.Create(
            UnspecifiedAlertId,
            DataContext.Market,
            direction,
            DataContext.AlertCriterion,
            DataContext.AlertPrice.Value,
            DataContext.PriceAlertExpirationTypeOption.ExpiryType,
            DataContext.PriceAlertExpirationTypeOption.ExpiryDateTimeUtc,
            emailAddress,
            notificationType);
    }

    private void ShowAlertCreatedSnackbarMessage()
    {
        // Uses the same "AlertHasBeenUpdated" key as the deletion-failure snackbar, with a
        // five-second lifetime.
        var snackbarPayload = new SnackbarPayload
        {
            Key = "AlertHasBeenUpdated",
            Message = DataContext.LocalizationProvider["AlertPlaced"],
            ExpiresIn = TimeSpan.FromSeconds(5)
        };
        Messenger.Publish(SnackbarMessage.ShowSnackbar(this, snackbarPayload));
    }

    private Task ShowNotificationConfirmationIfRequired()
    {
        // Passes CreatePriceAlert as the source of the confirmation request.
        return _priceAlertNotificationConfirmationTriggerAction.ExecuteGuarded(NotificationConfirmationSource.CreatePriceAlert);
    }
}
