/*
 * Contract for fetching and caching client messages and for sending answers, each returning a
 * success flag.
 */
using SOLRIRO.Notifications.ClientMessaging.Models;

namespace SOLRIRO.Notifications.ClientMessaging.Repositories
{
    public interface IClientMessagingRepository
    {
        IList<ClientMessage> ClientMessages { get; }

        Task<bool> FetchClientMessagesAsync(CancellationToken token = default);

        Task<bool> SendMessageAnswerAsync(MessageAnswer messageAnswer, CancellationToken token = default);
    }
}
