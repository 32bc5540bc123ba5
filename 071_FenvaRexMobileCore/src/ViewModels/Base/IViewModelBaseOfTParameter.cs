/*
 * Extends the base view model contract with the parameter received through navigation.
 */
using MvvmCross.ViewModels;

namespace FenvaRex.Mobile.Core.ViewModels.Base
{
    public interface IViewModelBase<TParameter> : IViewModelBase, IMvxViewModel<TParameter>
    {
        TParameter NavigationParameter { get; }
    }
}
