/*
 * Contract for view models whose navigation parameter carries a result callback typed by TResult.
 */
using FenvaRex.Mobile.Core.Services.Navigation;
using MvvmCross.ViewModels;

namespace FenvaRex.Mobile.Core.ViewModels.Base
{
    public interface IResultViewModelBase<TParameter, TResult> : IMvxViewModel<TParameter>
        where TParameter : IResultParameter<TResult>
    {
        TParameter NavigationParameter { get; }
    }
}
