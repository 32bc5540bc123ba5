// Stands in for MvvmCross (own code written from its callers).
namespace MvvmCross.ViewModels;

public class MvxViewModelRequest<TViewModel> : MvxViewModelRequest where TViewModel : IMvxViewModel
{
    public MvxViewModelRequest() : base(typeof(TViewModel))
    {
    }
}
