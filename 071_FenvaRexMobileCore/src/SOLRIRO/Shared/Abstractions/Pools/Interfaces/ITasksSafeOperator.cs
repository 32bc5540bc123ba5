using System;
using System.Threading.Tasks;

namespace SOLRIRO.Shared.Abstractions.Pools.Interfaces
{
    /// <summary>
    /// Runs operations one at a time, so that they never see each other's half-done changes.
    /// </summary>
    public interface ITasksSafeOperator
    {
        Task ExecuteSafe(Func<Task> operation);

        Task<TResult> ExecuteSafe<TResult>(Func<Task<TResult>> operation);
    }
}
