/*
 * Shows a push-notification confirmation dialog only while the device info service reports push
 * notifications as disabled, and returns the user's choice. When they are already enabled, the
 * dialog is skipped and Canceled is returned. A missing dialog result gives the same value, so
 * callers cannot tell a skipped prompt from a dismissed one by the result alone.
 */
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Strategies.PushNotification.Interfaces;

namespace FenvaRex.Mobile.Core.Strategies.PushNotification
{
    public class NotificationConfirmationTriggerStrategy : INotificationConfirmationTriggerStrategy
    {
        private readonly IDialogService _dialogService;
        private readonly IDeviceInfoService _deviceInfoService;

        public NotificationConfirmationTriggerStrategy(IDialogService dialogService, IDeviceInfoService deviceInfoService)
        {
            _dialogService = dialogService;
            _deviceInfoService = deviceInfoService;
        }

        public bool CanShowNotificationConfirmation => !_deviceInfoService.PushNotificationsEnabled;

        public async Task<DialogOption> ShowNotificationConfirmation(IDialog dialog)
        {
            if (!CanShowNotificationConfirmation)
            {
                return DialogOption.Canceled;
            }

            var result = await _dialogService.ShowDialog(dialog);
            return result?.Option ?? DialogOption.Canceled;
        }
    }
}
