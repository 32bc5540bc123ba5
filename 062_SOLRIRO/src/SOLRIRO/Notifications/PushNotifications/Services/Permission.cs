/*
 * Three push permission states: not provided, provided, or previously denied.
 */
namespace SOLRIRO.Notifications.PushNotifications.Services
{
    public enum Permission
    {
        NotProvided,
        Provided,
        DeniedPreviously
    }
}
