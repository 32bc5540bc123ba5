// Stands in for MvvmCross (own code written from its callers).
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MvvmCross.Commands;

/// <summary>Runs the async body; unless concurrent executions are allowed, a second execution while one runs is ignored.</summary>
public abstract class MvxAsyncCommandBase : MvxCommandBase
{
    private readonly object _syncRoot = new object();
    private readonly bool _allowConcurrentExecutions;
    private int _concurrentExecutions;

    protected MvxAsyncCommandBase(bool allowConcurrentExecutions)
    {
        _allowConcurrentExecutions = allowConcurrentExecutions;
    }

    public bool IsRunning => Volatile.Read(ref _concurrentExecutions) > 0;

    protected abstract bool CanExecuteImpl(object parameter);
    protected abstract Task ExecuteAsyncImpl(object parameter, CancellationToken cancellationToken);

    public override bool CanExecute(object parameter) => (_allowConcurrentExecutions || !IsRunning) && CanExecuteImpl(parameter);

    public override async void Execute(object parameter)
    {
        // Like ICommand.Execute everywhere: fire and forget; a cancelled run is not an error.
        await ExecuteAsync(parameter, hideCanceledException: true);
    }

    protected async Task ExecuteAsync(object parameter, bool hideCanceledException)
    {
        if (!CanExecuteImpl(parameter))
            return;

        lock (_syncRoot)
        {
            if (_concurrentExecutions > 0 && !_allowConcurrentExecutions)
                return;
            _concurrentExecutions++;
        }
        RaiseCanExecuteChanged();

        try
        {
            await ExecuteAsyncImpl(parameter, CancellationToken.None);
        }
        catch (OperationCanceledException) when (hideCanceledException)
        {
        }
        finally
        {
            lock (_syncRoot)
                _concurrentExecutions--;
            RaiseCanExecuteChanged();
        }
    }
}
