// Stands in for MvvmCross (own code written from its callers).
using System;

namespace MvvmCross.Commands;

public class MvxCommand : MvxCommandBase, IMvxCommand
{
    private readonly Action _execute;
    private readonly Func<bool> _canExecute;

    public MvxCommand(Action execute, Func<bool> canExecute = null)
    {
        _execute = execute ?? throw new ArgumentNullException(nameof(execute));
        _canExecute = canExecute;
    }

    public override bool CanExecute(object parameter) => _canExecute == null || _canExecute();

    public override void Execute(object parameter)
    {
        if (CanExecute(parameter))
            _execute();
    }
}
