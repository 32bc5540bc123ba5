// Stands in for MvvmCross (own code written from its callers).
using System.Threading.Tasks;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;

namespace MvvmCross.Presenters;

/// <summary>
/// Registered by the host: it stands in for the views. Show gets an MvxViewModelInstanceRequest with the loaded
/// view model; the presenter drives the View* lifecycle (ViewDestroy on the view models it closes or pops).
/// </summary>
public interface IMvxViewPresenter
{
    Task<bool> Show(MvxViewModelRequest request);
    Task<bool> ChangePresentation(MvxPresentationHint hint);
    Task<bool> Close(IMvxViewModel viewModel);
}
