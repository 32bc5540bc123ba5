/*
 * Wraps a task under a key. Execute awaits the task and records either its result or its exception
 * instead of letting the exception escape, so callers can inspect IsFailed, Result and Exception
 * afterwards.
 */
using System;
using System.Threading.Tasks;

namespace FenvaRex.Domain.Adapter.Helpers
{
    public class TaskExecutionWrapper<TKey, TResult>
    {
        private readonly Task<TResult> _task;

        public TaskExecutionWrapper(TKey key, Task<TResult> task)
        {
            Key = key;
            _task = task;
        }

        public TKey Key { get; }

        public TResult Result { get; private set; }

        public Exception Exception { get; private set; }

        public bool IsFailed => Exception != null;

        public async Task Execute()
        {
            try
            {
                Result = await _task;
            }
            catch (Exception exception)
            {
                // On failure, Result keeps its default value and IsFailed becomes true. Execute
                // itself still completes normally.
                Exception = exception;
            }
        }
    }
}
