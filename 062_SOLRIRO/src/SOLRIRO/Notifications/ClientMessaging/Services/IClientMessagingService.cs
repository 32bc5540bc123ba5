/*
 * Declares one cancellable operation that shows all client messages.
 */
namespace SOLRIRO.Notifications.ClientMessaging.Services
{
    public interface IClientMessagingService
    {
        Task ShowAllMessagesAsync(CancellationToken token = default);
    }
}
