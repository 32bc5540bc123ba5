/*
 * Runs an async side effect for each item and re-emits the item once that effect completes. Concat
 * runs the effects one at a time, in source order.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace SOLRIRO.Shared.Abstractions.Extensions
{
    public static class ObservableExtensions
    {
        public static IObservable<T> DoAsync<T>(this IObservable<T> source, Func<T, Task> action) =>
            source.Select(item => Observable.FromAsync(() => action(item)).Select(_ => item)).Concat();
    }
}
