// Stands in for MvvmCross (own code written from its callers).
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MvvmCross.Commands;

/// <summary>
/// Runs a Task-returning delegate as a command; in this stub its token is CancellationToken.None,
/// unlike MvvmCross, whose command can cancel it.
/// </summary>
public class MvxAsyncCommand : MvxAsyncCommandBase, IMvxAsyncCommand
{
    private readonly Func<CancellationToken, Task> _execute;
    private readonly Func<bool> _canExecute;

    public MvxAsyncCommand(Func<Task> execute, Func<bool> canExecute = null, bool allowConcurrentExecutions = false)
        : this(execute == null ? null : new Func<CancellationToken, Task>(_ => execute()), canExecute, allowConcurrentExecutions)
    {
    }

    public MvxAsyncCommand(Func<CancellationToken, Task> execute, Func<bool> canExecute = null, bool allowConcurrentExecutions = false)
        : base(allowConcurrentExecutions)
    {
        _execute = execute ?? throw new ArgumentNullException(nameof(execute));
        _canExecute = canExecute;
    }

    public Task ExecuteAsync(object parameter = null) => ExecuteAsync(parameter, hideCanceledException: false);

    protected override bool CanExecuteImpl(object parameter) => _canExecute == null || _canExecute();

    protected override Task ExecuteAsyncImpl(object parameter, CancellationToken cancellationToken) => _execute(cancellationToken);
}
