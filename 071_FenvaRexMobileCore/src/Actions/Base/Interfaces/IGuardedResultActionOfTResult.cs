/*
 * The contract for a guarded action that asynchronously returns a result with no parameter,
 * cancellable through the optional token.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Base.Interfaces
{
    public interface IGuardedResultAction<TResult> : IExecutionContextHolder
    {
        Task<TResult> ExecuteGuarded(CancellationToken cancellationToken = default);
    }
}
