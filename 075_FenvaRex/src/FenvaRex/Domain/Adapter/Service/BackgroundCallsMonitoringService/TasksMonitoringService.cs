/*
 * Keeps the last background task started under each key. GetResult gives that task's result:
 * a running task is awaited only when asked to (else default), a failed or cancelled one gives default.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Service.BackgroundCallsMonitoringService.Enums;
using FenvaRex.Domain.Adapter.Service.BackgroundCallsMonitoringService.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Domain.Adapter.Service.BackgroundCallsMonitoringService
{
    [SingleInstanceIoCRegistration]
    public class TasksMonitoringService : ITasksMonitoringService
    {
        private readonly ConcurrentDictionary<TaskMonitoringKey, Task> _tasks = new();

        public void StartAndMonitor<T>(TaskMonitoringKey key, Func<CancellationToken, Task<T>> taskFunc, CancellationToken cancellationToken = default)
        {
            _tasks[key] = Task.Run(() => taskFunc(cancellationToken), cancellationToken);
        }

        public async Task<T> GetResult<T>(TaskMonitoringKey key, bool waitIfRunning = false)
        {
            if (!_tasks.TryGetValue(key, out var task) || task is not Task<T> typedTask)
            {
                return default;
            }

            if (!typedTask.IsCompleted && !waitIfRunning)
            {
                return default;
            }

            try
            {
                return await typedTask.ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }
    }
}
