/*
 * Runs a batch of TaskExecutionWrapper items together and collects the results of those that did
 * not fail.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Helpers;

namespace FenvaRex.Domain.Adapter.Extensions;

public static class TaskExecutionWrapperExtensions
{
    public static async Task ExecuteAllAndThrowIfAllFailed<TKey, TResult>(this IList<TaskExecutionWrapper<TKey, TResult>> wrappers)
    {
        await Task.WhenAll(wrappers.Select(wrapper => wrapper.Execute()));

        // Partial failure is tolerated: it throws only when every wrapper failed, and an empty
        // list never throws.
        if (wrappers.Count > 0 && wrappers.All(wrapper => wrapper.IsFailed))
        {
            // Rethrows the first wrapper's exception with its original stack trace.
            ExceptionDispatchInfo.Capture(wrappers[0].Exception).Throw();
        }
    }

    public static IDictionary<TKey, TResult> ToResultsDictionary<TKey, TResult>(this IEnumerable<TaskExecutionWrapper<TKey, TResult>> wrappers)
    {
        var results = new Dictionary<TKey, TResult>();
        foreach (var wrapper in wrappers.Where(wrapper => !wrapper.IsFailed))
        {
            // On duplicate keys, the last successful result wins.
            results[wrapper.Key] = wrapper.Result;
        }

        return results;
    }
}
