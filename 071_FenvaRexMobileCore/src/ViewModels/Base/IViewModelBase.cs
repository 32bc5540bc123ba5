using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace FenvaRex.Mobile.Core.ViewModels.Base
{
    public interface IViewModelBase : IMvxViewModel, ITextSourceHolder
    {
        string Title { get; }

        bool IsBusy { get; set; }

        IMvxAsyncCommand CloseCommand { get; }

        IMvxAsyncCommand CloseToRootCommand { get; }
    }
}
