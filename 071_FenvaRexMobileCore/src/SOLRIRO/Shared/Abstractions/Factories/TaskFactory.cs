/*
 * Implements ITaskFactory by forwarding to Task.Run and Task.Delay.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Factories.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Shared.Abstractions.Factories
{
    [SingleInstanceIoCRegistration]
    public class TaskFactory : ITaskFactory
    {
        public Task CreateAndRun(Action action) => Task.Run(action);

        public Task CreateAndRun(Func<Task> action) => Task.Run(action);

        /// <summary>
        /// If the token is already cancelled before the work starts, the action never runs and the
        /// returned task is cancelled.
        /// </summary>
        public Task CreateAndRun(Func<Task> action, CancellationToken cancellationToken) => Task.Run(action, cancellationToken);

        public Task Run(Func<Task> action) => Task.Run(action);

        /// <summary>
        /// Invokes the delegate directly on the calling thread instead of queuing it to the thread
        /// pool. It runs synchronously until its first incomplete await.
        /// </summary>
        public Task GetTask(Func<Task> action) => action();

        public Task Delay(int millisecondsDelay, CancellationToken cancellationToken = default) =>
            Task.Delay(millisecondsDelay, cancellationToken);

        public Task Delay(TimeSpan delay, CancellationToken cancellationToken = default) =>
            Task.Delay(delay, cancellationToken);
    }
}
