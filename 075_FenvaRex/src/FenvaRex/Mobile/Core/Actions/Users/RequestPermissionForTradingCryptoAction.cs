/*
 * Offers the user crypto trading permission and, if they accept, hands over to the action that
 * opens the enabling web page. A feature gate read from the interesting-items repository is
 * checked first. If it passes, the keyboard is hidden and a localized confirmation dialog runs
 * through the main-thread dispatcher. Only the first dialog button continues to
 * IOpenCryptoTradingAccountAction, which then handles the web page and the refresh afterwards.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Markets.Interfaces;
using FenvaRex.Mobile.Core.Actions.Users.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Messenger.Messages.Common;
using FenvaRex.Mobile.Core.Services.Interfaces;
using MvvmCross.Base;

namespace FenvaRex.Mobile.Core.Actions.Users
{
    public class RequestPermissionForTradingCryptoAction : GuardedAction, IRequestPermissionForTradingCryptoAction
    {
        private readonly IDialogService _dialogService;
        private readonly IMvxMainThreadAsyncDispatcher _mainThreadAsyncDispatcher;
        private readonly IOpenCryptoTradingAccountAction _requestPermissionAction;
        private readonly IInterestingItemsRepository _interestingItemsRepository;


        public RequestPermissionForTradingCryptoAction(IDialogService dialogService,
                                                       IMvxMainThreadAsyncDispatcher mainThreadAsyncDispatcher,
                                                       IOpenCryptoTradingAccountAction requestPermissionAction,
                                                       IInterestingItemsRepository interestingItemsRepository)
        {
            _dialogService = dialogService;
            _mainThreadAsyncDispatcher = mainThreadAsyncDispatcher;
            _requestPermissionAction = requestPermissionAction;
            _interestingItemsRepository = interestingItemsRepository;
        }

        protected override Task Execute(CancellationToken cancellationToken = default)
        {
            // A null or empty value for this key counts as restricted, and any non-empty string,
            // whatever it says, enables the feature.
            var isCryptoFeatureRestricted = string.IsNullOrEmpty(_interestingItemsRepository.GetItem("Mobile_MyAccount_EnableCrypto"));
            if (isCryptoFeatureRestricted)
            {
                // Exits silently: no keyboard message, no dialog and no follow-up action.
                return Task.CompletedTask;
            }

            // Published before the dialog is dispatched, so the keyboard hide request goes out
            // ahead of the dialog appearing.
            Messenger.Publish(new HideKeyboardRequestMessage(this));
            // The dialog and its follow-up show UI, so the whole flow is handed to the main-thread
            // dispatcher and its task is returned to the caller.
            return _mainThreadAsyncDispatcher.ExecuteOnMainThreadAsync(async () =>
                                                                       {
                                                                           // Button order matters: the permission button is the
                                                                           // first option and Cancel the second, and the check
                                                                           // below relies on that.
                                                                           var dialog = new Dialog()
                                                                           {
                                                                               Title = LocalizationProvider["AddCryptoPermissionTitle"],
                                                                               Message = LocalizationProvider["AddCryptoPermissionMessage"],
                                                                               FirstButtonText = LocalizationProvider["AddCryptoPermissionButtonText"],
                                                                               SecondButtonText = LocalizationProvider["Cancel"]
                                                                           };
                                                                           
                                                                           var result = await _dialogService.ShowDialog(dialog);
                                                                           
                                                                           // Any other result, including Cancel, ends the flow
                                                                           // with nothing further done.
                                                                           if (result.Option == DialogOption.First)
                                                                           {
                                                                               // Uses the other action's guarded entry point rather
                                                                               // than calling its execute step directly.
                                                                               await _requestPermissionAction.ExecuteGuarded();
                                                                           }
                                                                       }, true);
        }
    }
}
