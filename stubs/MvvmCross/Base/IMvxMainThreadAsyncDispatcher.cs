// Stands in for MvvmCross (own code written from its callers).
using System;
using System.Threading.Tasks;

namespace MvvmCross.Base;

public interface IMvxMainThreadAsyncDispatcher
{
    Task ExecuteOnMainThreadAsync(Action action, bool maskExceptions = true);
    Task ExecuteOnMainThreadAsync(Func<Task> action, bool maskExceptions = true);
}
