// Stands in for MvvmCross (own code written from its callers).
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MvvmCross.Commands;

public class MvxAsyncCommand<T> : MvxAsyncCommandBase, IMvxAsyncCommand<T>
{
    private readonly Func<T, CancellationToken, Task> _execute;
    private readonly Func<T, bool> _canExecute;

    public MvxAsyncCommand(Func<T, Task> execute, Func<T, bool> canExecute = null, bool allowConcurrentExecutions = false)
        : this(execute == null ? null : new Func<T, CancellationToken, Task>((p, _) => execute(p)), canExecute, allowConcurrentExecutions)
    {
    }

    public MvxAsyncCommand(Func<T, CancellationToken, Task> execute, Func<T, bool> canExecute = null, bool allowConcurrentExecutions = false)
        : base(allowConcurrentExecutions)
    {
        _execute = execute ?? throw new ArgumentNullException(nameof(execute));
        _canExecute = canExecute;
    }

    public Task ExecuteAsync(T parameter) => ExecuteAsync(parameter, hideCanceledException: false);

    public bool CanExecute(T parameter) => CanExecute((object)parameter);

    public void Execute(T parameter) => Execute((object)parameter);

    protected override bool CanExecuteImpl(object parameter) => _canExecute == null || _canExecute(Parameter<T>(parameter));

    protected override Task ExecuteAsyncImpl(object parameter, CancellationToken cancellationToken) =>
        _execute(Parameter<T>(parameter), cancellationToken);
}
