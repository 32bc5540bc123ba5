/*
 * Lifecycle contract for a pool: initialize, refresh, clear, and initialization state.
 */
using System.Threading.Tasks;

namespace SOLRIRO.Shared.Abstractions.Pools.Interfaces
{
    public interface IPool
    {
        bool Initialized { get; }

        Task Initialize();

        Task Refresh();

        Task Clear();
    }
}
