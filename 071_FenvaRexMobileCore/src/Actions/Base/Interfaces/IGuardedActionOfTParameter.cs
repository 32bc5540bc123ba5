/*
 * The contract for a guarded action that takes one parameter. TParameter is contravariant, so an
 * action for a base type can serve a derived one.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Base.Interfaces
{
    public interface IGuardedAction<in TParameter> : IExecutionContextHolder
    {
        Task ExecuteGuarded(TParameter parameter, CancellationToken cancellationToken = default);
    }
}
