using FenvaRex.Mobile.Core.Services.Navigation;
using MvvmCross.ViewModels;

namespace FenvaRex.Mobile.Core.ViewModels.Base
{
    /// <summary>
    /// A view model opened with a parameter that carries the callback for its result.
    /// </summary>
    public interface IResultViewModelBase<TParameter, TResult> : IMvxViewModel<TParameter>
        where TParameter : IResultParameter<TResult>
    {
        TParameter NavigationParameter { get; }
    }
}
