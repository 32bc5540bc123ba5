// Stands in for MvvmCross (own code written from its callers).
using System.Windows.Input;

namespace MvvmCross.Commands;

public interface IMvxCommand : ICommand
{
    void RaiseCanExecuteChanged();
    void Execute();
    bool CanExecute();
}
