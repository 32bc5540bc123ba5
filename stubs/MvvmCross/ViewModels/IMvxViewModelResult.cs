// Stands in for MvvmCross (own code written from its callers).
using System.Threading.Tasks;

namespace MvvmCross.ViewModels;

public interface IMvxViewModelResult<TResult> : IMvxViewModel
{
    /// <summary>Set by the navigation service while a navigation awaits this view model's result.</summary>
    TaskCompletionSource<object> CloseCompletionSource { get; set; }
}
