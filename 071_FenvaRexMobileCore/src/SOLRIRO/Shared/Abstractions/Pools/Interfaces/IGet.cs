/*
 * Async accessor for a single value of type T.
 */
using System.Threading.Tasks;

namespace SOLRIRO.Shared.Abstractions.Pools.Interfaces
{
    public interface IGet<T>
    {
        Task<T> Get();
    }
}
