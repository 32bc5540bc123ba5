/*
 * The contract for a guarded action that takes a parameter and asynchronously returns a result,
 * with an optional cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Base.Interfaces
{
    public interface IGuardedResultAction<in TParameter, TResult> : IExecutionContextHolder
    {
        Task<TResult> ExecuteGuarded(TParameter parameter, CancellationToken cancellationToken = default);
    }
}
