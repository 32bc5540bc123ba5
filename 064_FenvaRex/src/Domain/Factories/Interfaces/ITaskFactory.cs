/*
 * Declares an injectable set of task operations. It can run a synchronous action, or an async
 * delegate with or without a cancellation token, fetch a task for a delegate, and delay by
 * milliseconds or by a TimeSpan.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace FenvaRex.Domain.Factories.Interfaces
{
    public interface ITaskFactory
    {
        Task CreateAndRun(Action action);
        Task CreateAndRun(Func<Task> action);
        Task CreateAndRun(Func<Task> action, CancellationToken cancellationToken);
        Task Run(Func<Task> action);
        Task GetTask(Func<Task> action);
        Task Delay(int millisecondsDelay, CancellationToken cancellationToken = default);
        Task Delay(TimeSpan delay, CancellationToken cancellationToken = default);
    }
}
