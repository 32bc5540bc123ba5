// Stands in for MvvmCross (own code written from its callers).
using System;
using System.Threading.Tasks;
using MvvmCross.Logging;

namespace MvvmCross.Base;

/// <summary>Runs the action inline: the console host has a single UI thread of control.</summary>
public class MvxMainThreadAsyncDispatcher : IMvxMainThreadAsyncDispatcher
{
    public Task ExecuteOnMainThreadAsync(Action action, bool maskExceptions = true)
    {
        try
        {
            action();
        }
        catch (Exception e) when (maskExceptions)
        {
            MvxLog.Error("exception masked on main thread", e);
        }
        return Task.CompletedTask;
    }

    public async Task ExecuteOnMainThreadAsync(Func<Task> action, bool maskExceptions = true)
    {
        try
        {
            await action();
        }
        catch (Exception e) when (maskExceptions)
        {
            MvxLog.Error("exception masked on main thread", e);
        }
    }
}
