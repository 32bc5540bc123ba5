// Stands in for MvvmCross (own code written from its callers).
namespace MvvmCross.ViewModels;

public abstract class MvxViewModel<TParameter> : MvxViewModel, IMvxViewModel<TParameter>
{
    public abstract void Prepare(TParameter parameter);
}
