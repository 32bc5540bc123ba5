/*
 * Whether the current client account's contract is NIGO (its documents not in good order): from the account data, then
 * from the contract changes streamed for the account. The NIGO messages are dialogs whose first button opens the
 * document verification page in the platform's browser (dialogs and browser are the platform's, taken when a message shows).
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Interfaces.Observers;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Commands.Common.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.Services.Interfaces;
using MvvmCross.Plugin.Messenger;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Services
{
    /// <summary>
    /// Holds the last streamed contract change and two subscriptions as instance state. Subscribe
    /// has to run after a user is stored, as InitialCallService does, or no contract subscription
    /// is made.
    /// </summary>
    [SingleInstanceIoCRegistration]
    public class NIGOService : INIGOService
    {
        private readonly IUserRepository _userRepository;
        private readonly IChangesObserver<ContractChange> _contractChangesObserver;
        private readonly IMvxMessenger _messenger;
        private readonly Lazy<IDialogService> _dialogService;
        private readonly ILocalizationProvider _localizationProvider;
        private readonly IWebLinkRepository _webLinkRepository;
        private readonly Lazy<IOpenBrowserAction> _openBrowserAction;
        private IDisposable _contractSubscription;
        private MvxSubscriptionToken _accountSwitchedToken;
        /// <summary>
        /// Records which account a streamed change came from, so it is not applied after a switch.
        /// Example: a change for account 5 has IsNIGO true and the user then switches to 7.
        /// CheckIsNIGO ignores it and reads account 7's Contract.IsNIGO.
        /// </summary>
        private (int ClientAccountId, ContractChange Change)? _lastChange;

        public NIGOService(IUserRepository userRepository, IChangesObserver<ContractChange> contractChangesObserver, IMvxMessenger messenger,
            Lazy<IDialogService> dialogService, ILocalizationProvider localizationProvider, IWebLinkRepository webLinkRepository,
            Lazy<IOpenBrowserAction> openBrowserAction)
        {
            _userRepository = userRepository;
            _contractChangesObserver = contractChangesObserver;
            _messenger = messenger;
            _dialogService = dialogService;
            _localizationProvider = localizationProvider;
            _webLinkRepository = webLinkRepository;
            _openBrowserAction = openBrowserAction;
        }

        /// <summary>
        /// Raised for each streamed change, and once per account switch with a change built from
        /// the new account's state.
        /// </summary>
        public event EventHandler<ContractChange> ContractChanged;

        public bool CheckIsNIGO()
        {
            // With no user stored the answer is false, so no NIGO message can show.
            if (!_userRepository.TryGetUser(out var user))
                return false;
            return _lastChange is { } last && last.ClientAccountId == user.CurrentClientAccountId
                ? last.Change.IsNIGO
                : user.Contract?.IsNIGO ?? false;
        }

        /// <summary>
        /// Completes synchronously; the link comes from the web link repository.
        /// </summary>
        public Task<string> GetDocumentVerificationUrl() => Task.FromResult(_webLinkRepository.GetDocumentVerificationLink().Url);

        public ValueTask ShowLoginNIGOMessageIfNeeded() => ShowMessageIfNeeded("LoginNIGOMessageTitle", "LoginNIGOMessage");

        public ValueTask ShowNIGOMessageIfNeeded() => ShowMessageIfNeeded("NIGOMessageTitle", "NIGOMessage");

        public void Subscribe()
        {
            // A strong reference keeps the handler alive even though nothing else holds it. ??=
            // prevents a second subscription if Subscribe runs again.
            _accountSwitchedToken ??= _messenger.Subscribe<AccountSwitchedMessage>(_ => OnAccountSwitched(), MvxReference.Strong);
            SubscribeToContract();
        }

        public void Unsubscribe()
        {
            _accountSwitchedToken?.Dispose();
            _accountSwitchedToken = null;
            _contractSubscription?.Dispose();
            _contractSubscription = null;
        }

        private void SubscribeToContract()
        {
            // Drops any earlier account's subscription first, so only the current account is
            // observed. With no user the service stays without a contract subscription.
            _contractSubscription?.Dispose();
            _contractSubscription = null;
            if (!_userRepository.TryGetUser(out var user))
                return;
            // Captured so each callback records the account it was subscribed for, not whichever
            // account is current when the change arrives.
            var clientAccountId = user.CurrentClientAccountId;
            _contractSubscription = _contractChangesObserver.SubscribeFor(clientAccountId, change =>
            {
                _lastChange = (clientAccountId, change);
                ContractChanged?.Invoke(this, change);
            });
        }

        private void OnAccountSwitched()
        {
            SubscribeToContract();
            // Assumes a user is stored when the switch message arrives.
            var contract = _userRepository.GetUser().Contract;
            // Contract id falls back to 0 when the contract is null. IsNIGO comes from
            // CheckIsNIGO, which uses _lastChange only if it belongs to the new account and
            // otherwise the user's Contract.
            ContractChanged?.Invoke(this, new ContractChange { ContractId = contract?.ContractId ?? 0, IsNIGO = CheckIsNIGO() });
        }

        private async ValueTask ShowMessageIfNeeded(string titleKey, string messageKey)
        {
            // Both public Show methods share this path with different localization keys, and
            // neither shows anything unless the account is NIGO.
            if (!CheckIsNIGO())
                return;
            var dialog = DialogBuilder.Builder.AddTitle(_localizationProvider[titleKey])
                .AddMessage(_localizationProvider[messageKey])
                .AddFirstButton(_localizationProvider["VerifyDocuments"])
                .AddSecondButton(_localizationProvider["Cancel"])
                .Create();
            var result = await _dialogService.Value.ShowDialog(dialog);
            // Only the first button opens the verification URL; the second button, a dismissal or
            // a null result do nothing.
            if (result?.Option == DialogOption.First)
                await _openBrowserAction.Value.ExecuteGuarded(await GetDocumentVerificationUrl());
        }
    }
}
