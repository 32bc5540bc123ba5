using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.Notifications.ClientMessaging.Models;
using SOLRIRO.Notifications.ClientMessaging.Repositories;

namespace SOLRIRO.Notifications.ClientMessaging.Services
{
    /// <summary>
    /// Shows the client's messages one after another (mandatory first, then by priority) and sends each answer. A radio message
    /// offers its responses in an action sheet (the one chosen is sent); the others are dialogs whose OK accepts them. A message
    /// that is not mandatory can be closed unanswered, and then comes again next time.
    /// </summary>
    public class ClientMessagingService : IClientMessagingService
    {
        private readonly IClientMessagingRepository _clientMessagingRepository;
        private readonly IDialogService _dialogService;
        private readonly ILocalizationProvider _localizationProvider;
        private readonly IUserRepository _userRepository;

        public ClientMessagingService(IClientMessagingRepository clientMessagingRepository, IDialogService dialogService,
            ILocalizationProvider localizationProvider, IUserRepository userRepository)
        {
            _clientMessagingRepository = clientMessagingRepository;
            _dialogService = dialogService;
            _localizationProvider = localizationProvider;
            _userRepository = userRepository;
        }

        public async Task ShowAllMessagesAsync(CancellationToken token = default)
        {
            if (!await _clientMessagingRepository.FetchClientMessagesAsync(token))
                return;
            foreach (var message in _clientMessagingRepository.ClientMessages)
            {
                if (token.IsCancellationRequested)
                    return;
                var (answered, response) = await Show(message);
                if (answered)
                    await _clientMessagingRepository.SendMessageAnswerAsync(
                        new MessageAnswer(_userRepository.GetUser().CurrentClientAccountId, message.Id, true, response), token);
            }
        }

        private async Task<(bool Answered, string Response)> Show(ClientMessage message)
        {
            if (message.Message.ResponseType == ResponseType.Radio)
            {
                var builder = ActionSheetBuilder.Builder.AddTitle(message.Headline).AddMessage(message.Message.Content)
                    .ShowCancelButton(!message.IsMandatory);
                for (var i = 0; i < message.Message.Responses.Count; i++)
                    builder.AddOption(i, message.Message.Responses[i], "defaultActionSheetTitleColor");
                var chosen = await _dialogService.ShowActionSheet(builder.Create());
                return (chosen != null, chosen?.Title);
            }

            var dialog = DialogBuilder.Builder.AddTitle(message.Headline).AddMessage(message.Message.Content)
                .AddFirstButton(_localizationProvider["Ok"]);
            if (!message.IsMandatory)
                dialog.AddSecondButton(_localizationProvider["Close"]);
            var result = await _dialogService.ShowDialog(dialog.Create());
            return (result?.Option == DialogOption.First, null);
        }
    }
}
