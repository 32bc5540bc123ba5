/*
 * Downloads the current user's client communication messages for the current culture, orders them
 * mandatory first and then by priority, parses each JSON body into a Message and caches the
 * outcome in ClientMessages; it also posts a user's answer back. ClientMessages stays null until
 * FetchClientMessagesAsync returns true, and any false return leaves the previous list in place.
 */
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Libs.Miscellaneous;
using JetBrains.Annotations;
using Newtonsoft.Json;
using NLog;
using SOLRIRO.FenvaRex.Endpoints.Messages;
using SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Response;
using SOLRIRO.Notifications.ClientMessaging.Models;

namespace SOLRIRO.Notifications.ClientMessaging.Repositories
{
    [UsedImplicitly]
    public class ClientMessagingRepository : IClientMessagingRepository
    {
        private static Logger AnotarLogger = LogManager.GetLogger("SOLRIRO.Notifications.ClientMessaging.Repositories.ClientMessagingRepository");

        private readonly IMessagesEndpoint _messagesEndpoint;
        private readonly ICulturesRepository _culturesRepository;
        private readonly IUserRepository _userRepository;

        public ClientMessagingRepository(
            IMessagesEndpoint messagesEndpoint,
            ICulturesRepository culturesRepository,
            IUserRepository userRepository)
        {
            _messagesEndpoint = messagesEndpoint;
            _culturesRepository = culturesRepository;
            _userRepository = userRepository;
        }

        public IList<ClientMessage> ClientMessages { get; private set; }

        public async Task<bool> FetchClientMessagesAsync(CancellationToken token = default)
        {
            IUser currentUser = _userRepository.GetUser();

            // With no user, or only the Empty placeholder, there is no account to ask for, so
            // nothing is fetched and the cached list is untouched.
            if (currentUser == null || currentUser == global::FenvaRex.Domain.Models.User.Empty)
            {
                return false;
            }

            int cultureId = _culturesRepository.CultureId;
            int clientAccountId = currentUser.CurrentClientAccountId;

            ApiClientCommunicationResponseDTO apiClientCommunicationResponse;

            try
            {
                apiClientCommunicationResponse = await _messagesEndpoint.GetClientCommunicationMessages(
                    clientAccountId,
                    cultureId,
                    token).ConfigureAwait(false);
            }
            catch (OperationCanceledException exception)
            {
                // Only cancellation is caught; any other endpoint exception propagates out of this
                // method and leaves ClientMessages unchanged.
                string errorMessage = "API call for client communication messages was cancelled";
                AnotarLogger.InfoException($"Method: 'Task<Boolean> FetchClientMessagesAsync(CancellationToken)'. Line: ~54. {errorMessage}", exception);
                return false;
            }

            // We order the messages from mandatory to no mandatory and by priority
            var messages = apiClientCommunicationResponse.ClientCommunicationMessages
                .OrderByDescending(clientMessage => clientMessage.IsMandatory)
                .ThenBy(clientMessage => clientMessage.Priority);

            var clientMessages = new List<ClientMessage>();

            // The sort runs when this loop starts iterating. For example, (mandatory, priority 2),
            // (optional, 1), (mandatory, 1) come out as mandatory 1, mandatory 2, optional 1,
            // because a descending sort on a bool puts true first.
            foreach (var message in messages)
            {
                Message messageContent;

                try
                {
                    // The DTO's Message field is itself a JSON string; it is built through the
                    // JsonConstructor, with response_type read as a string enum.
                    messageContent = JsonConvert.DeserializeObject<Message>(message.Message);
                }
                catch (Exception exception)
                {
                    string errorMessage = "This message cannot be deserialized";
                    AnotarLogger.ErrorException($"Method: 'Task<Boolean> FetchClientMessagesAsync(CancellationToken)'. Line: ~73. {errorMessage}", exception);
                    // A body that fails to parse is logged and skipped, so the cached list can be
                    // shorter than the response while the rest still load.
                    continue;
                }

                var clientMessage = new ClientMessage(
                    message.Id,
                    message.Headline,
                    messageContent,
                    message.IsMandatory);

                clientMessages.Add(clientMessage);
            }

            // A cancellation requested after the download is honoured here: the parsed list is
            // discarded and the old cache is kept.
            if (token.IsCancellationRequested == true)
            {
                string errorMessage = "Client messages download task was cancelled";
                AnotarLogger.Info($"Method: 'Task<Boolean> FetchClientMessagesAsync(CancellationToken)'. Line: ~88. {errorMessage}");
                return false;
            }

            ClientMessages = clientMessages;

            return true;
        }

        /// <summary>
        /// Copies the answer into the update request and returns the endpoint's Success flag;
        /// endpoint exceptions, cancellation included, are not caught here.
        /// </summary>
        public async Task<bool> SendMessageAnswerAsync(MessageAnswer messageAnswer, CancellationToken token = default)
        {
            var answerModel = new ApiClientCommunicationUpdateRequestDTO
            {
                ClientAccountId = messageAnswer.ClientAccountId,
                ClientCommunicationId = messageAnswer.ClientCommunicationId,
                Accepted = messageAnswer.IsAccepted,
                OtherResponse = messageAnswer.Response
            };

            return (await _messagesEndpoint.ClientCommunicationMessageUpdate(answerModel, token).ConfigureAwait(false)).Success;
        }
    }
}
