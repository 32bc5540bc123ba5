/*
 * Contract for running a task in the background under a TaskMonitoringKey and later reading its
 * result, optionally waiting if the task has not finished.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Service.BackgroundCallsMonitoringService.Enums;

namespace FenvaRex.Domain.Adapter.Service.BackgroundCallsMonitoringService.Interfaces
{
    public interface ITasksMonitoringService
    {
        void StartAndMonitor<T>(TaskMonitoringKey key, Func<CancellationToken, Task<T>> taskFunc, CancellationToken cancellationToken = default);

        Task<T> GetResult<T>(TaskMonitoringKey key, bool waitIfRunning = false);
    }
}
