/*
 * Creates a NotificationConfirmationTriggerStrategy that shares the factory's dialog and device
 * info services. The confirmation source argument is not consulted, so every source gets the same
 * strategy behaviour, and each call returns a new instance.
 */
using FenvaRex.Mobile.Core.Enums.PushNotifications;
using FenvaRex.Mobile.Core.Factories.Strategies.Interfaces;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Strategies.PushNotification;
using FenvaRex.Mobile.Core.Strategies.PushNotification.Interfaces;

namespace FenvaRex.Mobile.Core.Factories.Strategies
{
    public class NotificationConfirmationTriggerStrategyFactory : INotificationConfirmationTriggerStrategyFactory
    {
        private readonly IDialogService _dialogService;
        private readonly IDeviceInfoService _deviceInfoService;

        public NotificationConfirmationTriggerStrategyFactory(IDialogService dialogService, IDeviceInfoService deviceInfoService)
        {
            _dialogService = dialogService;
            _deviceInfoService = deviceInfoService;
        }

        public INotificationConfirmationTriggerStrategy Create(NotificationConfirmationSource notificationConfirmationSource) =>
            new NotificationConfirmationTriggerStrategy(_dialogService, _deviceInfoService);
    }
}
