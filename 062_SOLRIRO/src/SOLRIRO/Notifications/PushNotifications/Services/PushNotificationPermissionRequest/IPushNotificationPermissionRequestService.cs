/*
 * Declares an asynchronous push permission state check and a permission request yielding a bool.
 */
namespace SOLRIRO.Notifications.PushNotifications.Services.PushNotificationPermissionRequest
{
    public interface IPushNotificationPermissionRequestService
    {
        Task<Permission> CheckPermissionStatusAsync();

        Task<bool> RequestPermissionAsync();
    }
}
