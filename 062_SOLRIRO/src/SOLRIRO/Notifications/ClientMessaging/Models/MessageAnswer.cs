/*
 * Immutable answer to one client message, holding the account id, the message id, whether it was
 * accepted and any free-text response; ClientMessagingRepository copies these into an update
 * request.
 */
namespace SOLRIRO.Notifications.ClientMessaging.Models
{
    public class MessageAnswer
    {
        public MessageAnswer(int clientAccountId, int clientCommunicationId, bool isAccepted, string response)
        {
            ClientAccountId = clientAccountId;
            ClientCommunicationId = clientCommunicationId;
            IsAccepted = isAccepted;
            Response = response;
        }

        public bool IsAccepted { get; }

        public int ClientCommunicationId { get; }

        public int ClientAccountId { get; }

        public string Response { get; }
    }
}
