/*
 * Contract for fetching the current account margin asynchronously, with optional cancellation.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Pools.Interfaces
{
    public interface IMarginPool
    {
        Task<IMargin> Get(CancellationToken cancellationToken = default);
    }
}
