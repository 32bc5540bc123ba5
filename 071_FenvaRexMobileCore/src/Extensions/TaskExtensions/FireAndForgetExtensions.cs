using System;
using System.Threading.Tasks;
using NLog;

namespace FenvaRex.Mobile.Core.Extensions.TaskExtensions
{
    public static class FireAndForgetExtensions
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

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
                Log.Error(exception, "A fire-and-forget task failed");
            }
        }
    }
}
