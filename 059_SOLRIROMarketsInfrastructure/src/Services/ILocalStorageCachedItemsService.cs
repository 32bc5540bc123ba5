/*
 * Gives a cache of T its local storage key and maximum age.
 */
using System;

namespace SOLRIRO.Markets.Infrastructure.Services
{
    public interface ILocalStorageCachedItemsService<T>
    {
        string LocalStorageKey { get; }
        TimeSpan MaxAge { get; }
    }
}
