// Stands in for MvvmCross (own code written from its callers).
namespace MvvmCross.ViewModels;

public abstract class MvxViewModel<TParameter, TResult> : MvxViewModelResult<TResult>, IMvxViewModel<TParameter, TResult>
{
    public abstract void Prepare(TParameter parameter);
}
