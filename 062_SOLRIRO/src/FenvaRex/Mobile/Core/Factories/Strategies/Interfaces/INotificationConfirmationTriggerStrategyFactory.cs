/*
 * Declares a factory that returns the confirmation trigger strategy for a given
 * NotificationConfirmationSource.
 */
using FenvaRex.Mobile.Core.Enums.PushNotifications;
using FenvaRex.Mobile.Core.Strategies.PushNotification.Interfaces;

namespace FenvaRex.Mobile.Core.Factories.Strategies.Interfaces
{
    public interface INotificationConfirmationTriggerStrategyFactory
    {
        public INotificationConfirmationTriggerStrategy Create(NotificationConfirmationSource notificationConfirmationSource);
    }
}
