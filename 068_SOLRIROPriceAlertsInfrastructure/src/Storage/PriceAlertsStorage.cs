using SOLRIRO.Notifications.Storage;
using SOLRIRO.PriceAlerts.Application.Enums;
using SOLRIRO.PriceAlerts.Application.Storage;

namespace SOLRIRO.PriceAlerts.Infrastructure.Storage;

public class PriceAlertsStorage(NotificationsStorage notificationsStorage) : IPriceAlertsStorage
{
    /// <summary>
    /// When the user opts in for push notifications, but the app doesn't have permission to show notifications yet,
    /// we still store AlertNotificationMethod.Email(or Both when we want to store the users email setting) in CSS. 
    /// The following logic determines the notification settings based on the user's preferences and the app's permission status.
    ///     When [Email Enabled = true]:
    ///         1. User turns Push from ON to OFF: Update CSS to Email only.
    ///         2. User turns Push from OFF to ON:
    ///             a. Without Permissions: When the app doesn't have the permission to show notifications, keep CSS as is.
    ///             b. With Permissions: Update CSS to Both Push and Email.
    ///         3. User turns Push from OFF to ON, but denies it in the app: Update CSS to Email Only.
    ///     When [Email Enabled = false]: 
    ///         We still store AlertNotificationMethod.Push - keeping track in the codebase that the user wants to receive alert notifications (via push).
    ///         This is a temporary improvement considering that we are not able to retrieve email enabled settings via API.
    ///         1. User turns Push from ON to OFF: Update CSS to Email Only
    ///         2. User turns Push from OFF to ON:
    ///             a. Without Permissions: When the app doesn't have the permission to show notifications, keep CSS as is.
    ///             b. With Permissions: Update CSS to Both Push and Email.
    /// </summary>
    public AlertNotificationMethod? GetNotificationSettings()
    {
        if (notificationsStorage is { EmailNotificationsEnabled: true, PushNotificationsEnabled: true })
        {
            return AlertNotificationMethod.EmailAndPushNotification;
        }

        if (notificationsStorage.EmailNotificationsEnabled)
        {
            return AlertNotificationMethod.Email;
        }

        if (notificationsStorage.PushNotificationsEnabled)
        {
            return AlertNotificationMethod.PushNotification;
        }

        return null;
    }
}
