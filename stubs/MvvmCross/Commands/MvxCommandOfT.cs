// Stands in for MvvmCross (own code written from its callers).
using System;

namespace MvvmCross.Commands;

public class MvxCommand<T> : MvxCommandBase, IMvxCommand<T>
{
    private readonly Action<T> _execute;
    private readonly Func<T, bool> _canExecute;

    public MvxCommand(Action<T> execute, Func<T, bool> canExecute = null)
    {
        _execute = execute ?? throw new ArgumentNullException(nameof(execute));
        _canExecute = canExecute;
    }

    public override bool CanExecute(object parameter) => CanExecute(Parameter<T>(parameter));
    public bool CanExecute(T parameter) => _canExecute == null || _canExecute(parameter);

    public override void Execute(object parameter) => Execute(Parameter<T>(parameter));

    public void Execute(T parameter)
    {
        if (CanExecute(parameter))
            _execute(parameter);
    }
}
