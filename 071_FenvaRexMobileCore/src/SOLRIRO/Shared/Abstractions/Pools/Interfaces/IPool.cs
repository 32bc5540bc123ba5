using System.Threading.Tasks;

namespace SOLRIRO.Shared.Abstractions.Pools.Interfaces
{
    /// <summary>
    /// Data kept in memory: loaded once, refreshed on demand, cleared on logout or account switch.
    /// </summary>
    public interface IPool
    {
        bool Initialized { get; }

        Task Initialize();

        Task Refresh();

        Task Clear();
    }
}
