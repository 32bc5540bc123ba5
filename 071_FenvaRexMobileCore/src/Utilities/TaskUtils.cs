/*
 * Runs an async delegate on the thread pool through Task.Run.
 */
using System;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.Utilities
{
    public static class TaskUtils
    {
        public static Task RunOnBackgroundThread(Func<Task> action) => Task.Run(action);
    }
}
