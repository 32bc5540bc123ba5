using System;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.Utilities;

/// <summary>Runs work off the calling (main) thread.</summary>
public static class TaskUtils
{
    public static Task RunOnBackgroundThread(Func<Task> action) => Task.Run(action);
}
