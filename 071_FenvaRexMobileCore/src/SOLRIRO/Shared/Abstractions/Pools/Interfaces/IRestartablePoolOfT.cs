/*
 * Restartable pool whose items can be read as observable collections, as counts, or as single
 * items by id, with optional predicate filters.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Domain.Collections.Interfaces;

namespace SOLRIRO.Shared.Abstractions.Pools.Interfaces
{
    public interface IRestartablePool<T> : IRestartablePool
    {
        Task<IReadOnlyObservableCollection<T>> GetAll();

        Task<IReadOnlyObservableCollection<T>> GetAllBy(Predicate<T> filter);

        Task<int> GetCount();

        Task<int> GetCountBy(Predicate<T> filter);

        Task<T> Get(int id);
    }
}
