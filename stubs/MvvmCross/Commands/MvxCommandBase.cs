// Stands in for MvvmCross (own code written from its callers).
using System;

namespace MvvmCross.Commands;

public abstract class MvxCommandBase
{
    public event EventHandler CanExecuteChanged;

    public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

    public abstract bool CanExecute(object parameter);
    public abstract void Execute(object parameter);

    public bool CanExecute() => CanExecute(null);
    public void Execute() => Execute(null);

    /// <summary>A command parameter as T: null gives default(T), another type fails the cast.</summary>
    protected static T Parameter<T>(object parameter) => parameter is null ? default : (T)parameter;
}
