/*
 * Fetches a regulatory message popup for the current user's account and UI language. If the
 * message text is not empty, it shows the text as a dialog with a single OK button. The first
 * ShouldShowAnyPopups call starts this work through the exception guard. The stored task is reused
 * afterwards, so later calls only report whether it is still running.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Utilities;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Endpoints.Messages;
using SOLRIRO.FenvaRex.Endpoints.Messages.DTO.Request;

namespace SOLRIRO.Shared.Abstractions.Services
{
    [SingleInstanceIoCRegistration]
    public class RegulatoryMessagesService : IRegulatoryMessagesService
    {
        /// <summary>
        /// Lazy defers resolving the endpoint client until the first popup request.
        /// </summary>
        private readonly Lazy<IMessagesEndpoint> _messagesEndpoint;
        private readonly IUserRepository _userRepository;
        private readonly IDialogService _dialogService;
        private readonly ILocalizationProvider _localizationProvider;
        private readonly IExceptionGuard _exceptionGuard;

        public RegulatoryMessagesService(Lazy<IMessagesEndpoint> messagesEndpoint, IUserRepository userRepository,
            IDialogService dialogService, ILocalizationProvider localizationProvider, IExceptionGuard exceptionGuard)
        {
            _messagesEndpoint = messagesEndpoint;
            _userRepository = userRepository;
            _dialogService = dialogService;
            _localizationProvider = localizationProvider;
            _exceptionGuard = exceptionGuard;
        }

        public Task PresentedPopup { get; private set; }

        public bool ShouldShowAnyPopups()
        {
            // The fetch starts only on the first call and is never started again, even after the
            // stored task has completed.
            PresentedPopup ??= _exceptionGuard.Guard(this, PresentPopup, null, null);
            // Returns true while the request or dialog is still pending, and false once the task
            // has finished.
            return !PresentedPopup.IsCompleted;
        }

        private async Task PresentPopup()
        {
            var popup = await _messagesEndpoint.Value.GetMessagePopup(new MessagePopupRequestDTO
            {
                Language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName,
                ClientAccountId = _userRepository.GetUser().CurrentClientAccountId
            });
            // A null response or an empty message shows nothing, and the task completes.
            if (string.IsNullOrEmpty(popup?.Message))
            {
                return;
            }

            await _dialogService.ShowDialog(DialogBuilder.Builder
                .AddMessage(popup.Message)
                .AddFirstButton(_localizationProvider["Ok"])
                .Create());
        }
    }
}
