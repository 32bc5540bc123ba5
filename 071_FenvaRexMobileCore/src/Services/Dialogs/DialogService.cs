/*
 * Presents dialogs and action sheets through a platform presenter, one at a time: both methods
 * wait on the same semaphore, so a request made while another is showing waits until that
 * presentation's task finishes.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Services.Dialogs
{
    [SingleInstanceIoCRegistration]
    public class DialogService : IDialogService
    {
        private readonly IDialogPresenter _presenter;
        /// <summary>
        /// Initial and maximum count of 1 make this an async mutex shared by dialogs and action
        /// sheets.
        /// </summary>
        private readonly SemaphoreSlim _oneAtATime = new SemaphoreSlim(1, 1);

        public DialogService(IDialogPresenter presenter)
        {
            _presenter = presenter;
        }

        public async Task<IDialogResult> ShowDialog(IDialog dialog)
        {
            await _oneAtATime.WaitAsync().ConfigureAwait(false);
            try
            {
                return await _presenter.Present(dialog).ConfigureAwait(false);
            }
            finally
            {
                // Released in finally so a presenter that throws does not block every later
                // dialog.
                _oneAtATime.Release();
            }
        }

        public async Task<IActionSheetOption> ShowActionSheet(IActionSheet actionSheet)
        {
            await _oneAtATime.WaitAsync().ConfigureAwait(false);
            try
            {
                return await _presenter.Present(actionSheet).ConfigureAwait(false);
            }
            finally
            {
                _oneAtATime.Release();
            }
        }

        /// <summary>
        /// Blocks the calling thread until the task finishes; GetResult rethrows the task's own
        /// exception instead of an AggregateException.
        /// </summary>
        public T GetResultSynchronously<T>(Task<T> task) => Task.Run(() => task).GetAwaiter().GetResult();
    }
}
