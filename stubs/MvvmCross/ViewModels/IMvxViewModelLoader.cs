// Stands in for MvvmCross (own code written from its callers).
using MvvmCross.Navigation.EventArguments;

namespace MvvmCross.ViewModels;

public interface IMvxViewModelLoader
{
    IMvxViewModel LoadViewModel(MvxViewModelRequest request, IMvxBundle savedState, IMvxNavigateEventArgs navigationArgs = null);

    IMvxViewModel LoadViewModel<TParameter>(MvxViewModelRequest request, TParameter param, IMvxBundle savedState,
        IMvxNavigateEventArgs navigationArgs = null);
}
