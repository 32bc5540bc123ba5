/*
 * A guarded action that navigates to TViewModel, which must accept TParameter as its navigation
 * parameter.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using MvvmCross.ViewModels;

namespace FenvaRex.Mobile.Core.Actions.Common.Interfaces
{
    public interface INavigateToViewModelAction<TViewModel, in TParameter> : IGuardedAction<TParameter>
        where TViewModel : IMvxViewModel<TParameter>
    {
    }
}
