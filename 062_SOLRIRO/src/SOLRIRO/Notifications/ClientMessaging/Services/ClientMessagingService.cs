/*
 * Fetches pending client messages and prompts for each one in turn, sending an answer to the
 * repository for every message that gets one. When FetchClientMessagesAsync returns false, nothing
 * is shown. Plain messages are acknowledged with an OK dialog and answered with empty text. Radio
 * messages become an action sheet whose chosen option text is the answer. Other response types get
 * neither a prompt nor an answer. Each answer carries the user's current client account id and the
 * message id.
 */
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.Notifications.ClientMessaging.Models;
using SOLRIRO.Notifications.ClientMessaging.Repositories;

namespace SOLRIRO.Notifications.ClientMessaging.Services
{
    public class ClientMessagingService : IClientMessagingService
    {
        private readonly IClientMessagingRepository _clientMessagingRepository;
        private readonly IDialogService _dialogService;
        private readonly IUserRepository _userRepository;
        private readonly ILocalizationProvider _localizationProvider;

        public ClientMessagingService(IClientMessagingRepository clientMessagingRepository, IDialogService dialogService,
            IUserRepository userRepository, ILocalizationProvider localizationProvider)
        {
            _clientMessagingRepository = clientMessagingRepository;
            _dialogService = dialogService;
            _userRepository = userRepository;
            _localizationProvider = localizationProvider;
        }

        public async Task ShowAllMessagesAsync(CancellationToken token = default)
        {
            if (!await _clientMessagingRepository.FetchClientMessagesAsync(token))
            {
                return;
            }

            foreach (var message in _clientMessagingRepository.ClientMessages)
            {
                var response = await AskForResponse(message);
                // Prompts are awaited one at a time. A null answer (no prompt, or the sheet
                // dismissed) or a cancelled token skips sending for that message, but the loop
                // moves on to the next one.
                if (response is null || token.IsCancellationRequested)
                {
                    continue;
                }

                await _clientMessagingRepository.SendMessageAnswerAsync(
                    new MessageAnswer(_userRepository.GetUser().CurrentClientAccountId, message.Id, true, response), token);
            }
        }

        // The answer's text (empty for an acknowledged message), or null when the message was not answered.
        private async Task<string> AskForResponse(ClientMessage message)
        {
            switch (message.Message.ResponseType)
            {
                case ResponseType.None:
                    await _dialogService.ShowDialog(DialogBuilder.Builder
                        .AddTitle(message.Headline)
                        .AddMessage(message.Message.Content)
                        .AddFirstButton(_localizationProvider["Ok"])
                        .Create());
                    return string.Empty;
                case ResponseType.Radio:
                    // The builder is kept open so that cancelling can be disabled and options
                    // added before Create.
                    var sheet = ActionSheetBuilder.Builder.AddTitle(message.Headline).AddMessage(message.Message.Content);
                    if (message.IsMandatory)
                    {
                        sheet.DisableCancelling();
                    }

                    // Option ids are the response indexes, so a chosen id maps back to its text:
                    // picking id 1 of A, B returns B. With no responses the sheet has no options.
                    var responses = message.Message.Responses ?? new List<string>();
                    for (var i = 0; i < responses.Count; i++)
                    {
                        sheet.AddOption(i, responses[i], null);
                    }

                    var chosen = await _dialogService.ShowActionSheet(sheet.Create());
                    return chosen is null ? null : responses[chosen.Id];
                default:
                    return null;
            }
        }
    }
}
