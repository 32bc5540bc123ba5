// Stands in for MvvmCross (own code written from its callers).
namespace MvvmCross.ViewModels;

public interface IMvxViewModel<in TParameter, TResult> : IMvxViewModel<TParameter>, IMvxViewModelResult<TResult>
{
}
