/*
 * Awaits a task without returning it to the caller. Cancellation is ignored, any other exception
 * is logged, and a null task does nothing. The method is async void, so callers cannot await it or
 * observe its completion.
 */
using System;
using System.Threading.Tasks;
using Anotar.NLog;

namespace FenvaRex.Mobile.Core.Extensions.TaskExtensions
{
    public static class FireAndForgetExtensions
    {
        public static async void FireAndForget(this Task task)
        {
            if (task == null)
            {
                return;
            }

            try
            {
                await task.ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception exception)
            {
                LogTo.ErrorException("A fire-and-forget task failed", exception);
            }
        }
    }
}
