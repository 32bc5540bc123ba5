// Stands in for MvvmCross (own code written from its callers).
using System;
using System.Threading.Tasks;
using MvvmCross.Logging;

namespace MvvmCross.ViewModels;

/// <summary>Watches a task started by the framework (a view model's Initialize) and logs it if it fails.</summary>
public sealed class MvxNotifyTask
{
    private MvxNotifyTask(Task task)
    {
        Task = task;
        task.ContinueWith(t => MvxLog.Error("task failed", t.Exception), TaskContinuationOptions.OnlyOnFaulted);
    }

    public Task Task { get; }

    public static MvxNotifyTask Create(Func<Task> function)
    {
        Task task;
        try
        {
            task = function() ?? Task.CompletedTask;
        }
        catch (Exception e)
        {
            task = Task.FromException(e);
        }
        return new MvxNotifyTask(task);
    }
}
