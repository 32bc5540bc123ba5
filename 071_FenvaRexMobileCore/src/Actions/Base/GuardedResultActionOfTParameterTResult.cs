using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Base;

/// <summary>A guarded action returning a result; the result is default when the run failed or was skipped.</summary>
public abstract class GuardedResultAction<TParameter, TResult> : GuardedActionBase, IGuardedResultAction<TParameter, TResult>
{
    public Task<TResult> ExecuteGuarded(TParameter parameter, CancellationToken cancellationToken = default) =>
        RunGuarded(token => Execute(parameter, token), () => Finally(parameter), cancellationToken);

    protected abstract Task<TResult> Execute(TParameter parameter, CancellationToken cancellationToken = default);

    protected virtual Task Finally(TParameter parameter)
    {
        FinishLongOperationIfStarted();
        return Task.CompletedTask;
    }
}
