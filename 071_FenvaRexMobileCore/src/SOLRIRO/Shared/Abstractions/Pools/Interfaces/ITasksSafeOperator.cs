/*
 * Runs async operations one at a time, with or without a result value.
 */
using System;
using System.Threading.Tasks;

namespace SOLRIRO.Shared.Abstractions.Pools.Interfaces
{
    public interface ITasksSafeOperator
    {
        Task ExecuteSafe(Func<Task> operation);

        Task<TResult> ExecuteSafe<TResult>(Func<Task<TResult>> operation);
    }
}
