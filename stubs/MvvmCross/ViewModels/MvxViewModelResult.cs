// Stands in for MvvmCross (own code written from its callers).
using System.Threading.Tasks;

namespace MvvmCross.ViewModels;

public abstract class MvxViewModelResult<TResult> : MvxViewModel, IMvxViewModelResult<TResult>
{
    public TaskCompletionSource<object> CloseCompletionSource { get; set; }

    /// <summary>A view model destroyed while its result is awaited (e.g. popped by a presentation hint) yields no result.</summary>
    public override void ViewDestroy(bool viewFinishing = true)
    {
        if (viewFinishing)
            CloseCompletionSource?.TrySetCanceled();
        base.ViewDestroy(viewFinishing);
    }
}
