/*
 * Asks the user, through a dialog, to enable notifications for price alerts. The trigger strategy
 * created for the given source decides how the dialog is presented and returns the chosen option.
 * If that option is DialogOption.One and the device reports push notifications as enabled, the
 * Alerts_Push client preference is saved as on. The dialog is built once per action instance and
 * reused on later executions.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums.PushNotifications;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Factories.Strategies.Interfaces;
using FenvaRex.Mobile.Core.Localization;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;

namespace SOLRIRO.PriceAlerts.Application.Actions;

public class PriceAlertNotificationConfirmationTriggerAction : GuardedAction<NotificationConfirmationSource>
{
    private readonly INotificationConfirmationTriggerStrategyFactory _notificationConfirmationTriggerStrategyFactory;
    private readonly IClientPreferencesRepository _clientPreferencesRepository;
    private readonly IDeviceInfoService _deviceInfoService;

    /// <summary>
    /// Built lazily by CreateNotificationConfirmationDialog and kept for this instance's lifetime.
    /// </summary>
    private IDialog _notificationConfirmationDialog;

    public PriceAlertNotificationConfirmationTriggerAction(
        INotificationConfirmationTriggerStrategyFactory notificationConfirmationTriggerStrategyFactory,
        IClientPreferencesRepository clientPreferencesRepository,
        IDeviceInfoService deviceInfoService)
    {
        _notificationConfirmationTriggerStrategyFactory = notificationConfirmationTriggerStrategyFactory;
        _clientPreferencesRepository = clientPreferencesRepository;
        _deviceInfoService = deviceInfoService;
    }

    protected override async Task Execute(NotificationConfirmationSource parameter, CancellationToken cancellationToken)
    {
        var notificationConfirmationDialog = CreateNotificationConfirmationDialog();
        var dialogOption = await _notificationConfirmationTriggerStrategyFactory.Create(parameter).ShowNotificationConfirmation(notificationConfirmationDialog);

        // Both conditions are needed. Choosing the option while device push is off, or any other
        // option, saves nothing.
        if (dialogOption == DialogOption.One && _deviceInfoService.PushNotificationsEnabled)
        {
            await _clientPreferencesRepository.Save("Alerts_Push", true.ToToggleState());
        }
    }

    private IDialog CreateNotificationConfirmationDialog()
    {
        // The null-coalescing assignment builds the dialog only on the first call. Later calls
        // return the cached one, so its localized texts are looked up only once.
        return _notificationConfirmationDialog ??= DialogBuilder.Builder
            .AddMessage(LocalizationProviderLocator.LocalizationProvider["EnableNotificationToReceivePriceAlertsInfo"])
            .AddFirstButton(LocalizationProviderLocator.LocalizationProvider["GoToSettings"])
            .AddSecondButton(LocalizationProviderLocator.LocalizationProvider["NoThankYou"])
            .Create();
    }
}
