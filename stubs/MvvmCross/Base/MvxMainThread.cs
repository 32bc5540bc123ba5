// Stands in for MvvmCross (own code written from its callers): the platform's UI thread, on which property changes are raised.
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Logging;

namespace MvvmCross.Base;

/// <summary>One thread runs what is posted to it in turn; a change raised on another thread is posted, so its raiser does not wait.</summary>
internal static class MvxMainThread
{
    private static readonly BlockingCollection<Action> Posted = new();
    private static readonly Thread Thread = StartThread();

    public static bool IsCurrent => Thread.CurrentThread == Thread;

    public static Task Post(Action action)
    {
        var done = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        Posted.Add(() =>
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                MvxLog.Error("exception masked on main thread", e);
            }
            done.SetResult();
        });
        return done.Task;
    }

    private static Thread StartThread()
    {
        var thread = new Thread(() =>
        {
            foreach (var action in Posted.GetConsumingEnumerable())
                action();
        }) { IsBackground = true, Name = "main" };
        thread.Start();
        return thread;
    }
}
