// Stands in for MvvmCross (own code written from its callers).
using System;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;

namespace MvvmCross.Navigation;

/// <summary>
/// Unlike the MvvmCross interface, this one declares no navigation events and no overloads that
/// navigate to a view model instance or to a path.
/// </summary>
public interface IMvxNavigationService
{
    Task<bool> Navigate(Type viewModelType, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default);

    Task<bool> Navigate<TParameter>(Type viewModelType, TParameter param, IMvxBundle presentationBundle = null,
        CancellationToken cancellationToken = default);

    Task<TResult> Navigate<TParameter, TResult>(Type viewModelType, TParameter param, IMvxBundle presentationBundle = null,
        CancellationToken cancellationToken = default);

    Task<bool> Navigate<TViewModel>(IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
        where TViewModel : IMvxViewModel;

    Task<bool> Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle presentationBundle = null,
        CancellationToken cancellationToken = default)
        where TViewModel : IMvxViewModel<TParameter>;

    Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param, IMvxBundle presentationBundle = null,
        CancellationToken cancellationToken = default)
        where TViewModel : IMvxViewModel<TParameter, TResult>;

    Task<bool> Close(IMvxViewModel viewModel, CancellationToken cancellationToken = default);

    Task<bool> Close<TResult>(IMvxViewModelResult<TResult> viewModel, TResult result, CancellationToken cancellationToken = default);

    Task<bool> ChangePresentation(MvxPresentationHint hint, CancellationToken cancellationToken = default);
}
