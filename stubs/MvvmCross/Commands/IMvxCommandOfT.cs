// Stands in for MvvmCross (own code written from its callers).
namespace MvvmCross.Commands;

public interface IMvxCommand<in T> : IMvxCommand
{
    void Execute(T parameter);
    bool CanExecute(T parameter);
}
