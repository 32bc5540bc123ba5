/*
 * Provides shared steps for close-all actions: a confirm-or-cancel dialog shown on the main
 * thread, busy-started and busy-finished messages, and a five-second localized result snackbar. A
 * subclass calls ShowCloseAllDialog first, StartLongRunningAsyncOperation before the work and
 * ShowResultSnackbar at the end. Finally publishes the Finished message after the inherited
 * cleanup.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Messenger.Messages;
using FenvaRex.Mobile.Core.Messenger.Messages.Base;
using FenvaRex.Mobile.Core.Payloads.Snackbars;
using FenvaRex.Mobile.Core.Services.Interfaces;
using MvvmCross.Base;

namespace FenvaRex.Mobile.Core.Actions.Portfolio.CloseAll
{
    public abstract class CloseAllTradesActionBase : GuardedAction
    {
        private readonly IDialogService _dialogService;
        private readonly IMvxMainThreadAsyncDispatcher _mainThreadAsyncDispatcher;

        protected CloseAllTradesActionBase(IDialogService dialogService, IMvxMainThreadAsyncDispatcher mainThreadAsyncDispatcher)
        {
            _dialogService = dialogService;
            _mainThreadAsyncDispatcher = mainThreadAsyncDispatcher;
        }

        /// <summary>
        /// Returns false for the inherited long-operation notice, because busy state is signalled
        /// by the messages published below.
        /// </summary>
        protected override bool ShouldNotifyAboutLongOperation => false;

        protected void ShowResultSnackbar(string titleKey)
        {
            var snackbarPayload = new SnackbarPayload
            {
                Message = LocalizationProvider[titleKey],
                ExpiresIn = TimeSpan.FromSeconds(5)
            };
            
            Messenger.Publish(SnackbarMessage.ShowSnackbar(this, snackbarPayload));
        }

        /// <summary>
        /// The arguments are localization keys. The dialog is shown through the main-thread
        /// dispatcher, and the lambda stores the outcome in result, which stays null if the lambda
        /// never assigns it.
        /// </summary>
        protected async Task<IDialogResult> ShowCloseAllDialog(string deleteAllTitle, string deleteAllMessage, string deleteAllButton)
        {
            var dialog = DialogBuilder.Builder
                .AddTitle(LocalizationProvider[deleteAllTitle])
                .AddMessage(LocalizationProvider[deleteAllMessage])
                .AddFirstButton(LocalizationProvider[deleteAllButton])
                .AddSecondButton(LocalizationProvider["Cancel"])
                .Create();

            IDialogResult result = null;
            
            await _mainThreadAsyncDispatcher.ExecuteOnMainThreadAsync(async () =>
            {
                result = await _dialogService.ShowDialog(dialog);
            }, true);

            return result;
        }

        protected void StartLongRunningAsyncOperation()
        {
            // Uses CloseAllTradesActionBase as the type argument, so the Started and Finished
            // messages name the same busy handler type.
            var runningAsyncOperationMessage =
                RunningAsyncOperationMessage.Started(this, this.RetrieveBusyHandlerType<CloseAllTradesActionBase>());
            
            Messenger.Publish(runningAsyncOperationMessage);
        }

        /// <summary>
        /// Publishes Finished after the base cleanup has completed.
        /// </summary>
        protected override async Task Finally()
        {
            await base.Finally();
            
            var finishedOperationMessage = RunningAsyncOperationMessage.Finished(this, this.RetrieveBusyHandlerType<CloseAllTradesActionBase>());
            Messenger.Publish(finishedOperationMessage);
        }
    }
}
