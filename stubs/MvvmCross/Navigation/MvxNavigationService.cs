// Stands in for MvvmCross (own code written from its callers).
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Navigation.EventArguments;
using MvvmCross.Presenters;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;

namespace MvvmCross.Navigation;

/// <summary>
/// Loads view models (IMvxViewModelLoader: IoC, Prepare, Initialize) and has the presenter show them
/// (an MvxViewModelInstanceRequest carrying the instance). A navigation for a result completes when the view model
/// is closed with Close(viewModel, result); closed otherwise (Close(viewModel), destroyed, navigation cancelled)
/// it completes with default(TResult).
/// </summary>
public class MvxNavigationService : IMvxNavigationService
{
    private readonly IMvxViewModelLoader _viewModelLoader;
    private readonly IMvxViewPresenter _presenter;
    private readonly ConditionalWeakTable<IMvxViewModel, TaskCompletionSource<object>> _awaitedResults = new();

    /// <summary>
    /// Unlike the MvvmCross service, which shows views through a view dispatcher, this one calls
    /// the presenter directly. None of its navigate, close or presentation-change calls raise the
    /// before-and-after events that MvvmCross raises.
    /// </summary>
    public MvxNavigationService(IMvxViewModelLoader viewModelLoader, IMvxViewPresenter presenter)
    {
        _viewModelLoader = viewModelLoader ?? throw new ArgumentNullException(nameof(viewModelLoader));
        _presenter = presenter ?? throw new ArgumentNullException(nameof(presenter));
    }

    public Task<bool> Navigate<TViewModel>(IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
        where TViewModel : IMvxViewModel =>
        Navigate(typeof(TViewModel), presentationBundle, cancellationToken);

    public Task<bool> Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle presentationBundle = null,
        CancellationToken cancellationToken = default) where TViewModel : IMvxViewModel<TParameter> =>
        Navigate(typeof(TViewModel), param, presentationBundle, cancellationToken);

    public Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param, IMvxBundle presentationBundle = null,
        CancellationToken cancellationToken = default) where TViewModel : IMvxViewModel<TParameter, TResult> =>
        Navigate<TParameter, TResult>(typeof(TViewModel), param, presentationBundle, cancellationToken);

    public Task<bool> Navigate(Type viewModelType, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
    {
        if (cancellationToken.IsCancellationRequested)
            return Task.FromResult(false);
        var request = NewRequest(viewModelType, presentationBundle);
        request.ViewModelInstance = _viewModelLoader.LoadViewModel(request, null, new MvxNavigateEventArgs(cancellationToken));
        return Show(request, cancellationToken);
    }

    public Task<bool> Navigate<TParameter>(Type viewModelType, TParameter param, IMvxBundle presentationBundle = null,
        CancellationToken cancellationToken = default)
    {
        if (cancellationToken.IsCancellationRequested)
            return Task.FromResult(false);
        var request = NewRequest(viewModelType, presentationBundle);
        request.ViewModelInstance = _viewModelLoader.LoadViewModel(request, param, null, new MvxNavigateEventArgs(cancellationToken));
        return Show(request, cancellationToken);
    }

    public async Task<TResult> Navigate<TParameter, TResult>(Type viewModelType, TParameter param, IMvxBundle presentationBundle = null,
        CancellationToken cancellationToken = default)
    {
        if (cancellationToken.IsCancellationRequested)
            return default;
        var request = NewRequest(viewModelType, presentationBundle);
        var viewModel = _viewModelLoader.LoadViewModel(request, param, null, new MvxNavigateEventArgs(cancellationToken));
        if (viewModel is not IMvxViewModelResult<TResult> resultViewModel)
            throw new InvalidOperationException(
                $"{viewModel.GetType().FullName} does not return a result of type {typeof(TResult).FullName}");
        request.ViewModelInstance = viewModel;

        var completion = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
        resultViewModel.CloseCompletionSource = completion;
        _awaitedResults.AddOrUpdate(viewModel, completion);
        using var closeOnCancel = cancellationToken.Register(() => _ = Close(viewModel));

        if (!await Show(request, cancellationToken))
        {
            _awaitedResults.Remove(viewModel);
            return default;
        }
        try
        {
            return await completion.Task is TResult result ? result : default;
        }
        catch (OperationCanceledException)
        {
            return default;
        }
    }

    public async Task<bool> Close(IMvxViewModel viewModel, CancellationToken cancellationToken = default)
    {
        if (cancellationToken.IsCancellationRequested)
            return false;
        var closed = await _presenter.Close(viewModel);
        if (closed && _awaitedResults.TryGetValue(viewModel, out var completion))
        {
            _awaitedResults.Remove(viewModel);
            completion.TrySetCanceled();
        }
        return closed;
    }

    public async Task<bool> Close<TResult>(IMvxViewModelResult<TResult> viewModel, TResult result, CancellationToken cancellationToken = default)
    {
        _awaitedResults.TryGetValue(viewModel, out var completion);
        _awaitedResults.Remove(viewModel);
        // Detached so that the view model's ViewDestroy during the close does not cancel the awaited result.
        viewModel.CloseCompletionSource = null;
        try
        {
            var closed = await Close(viewModel, cancellationToken);
            if (closed)
            {
                completion?.TrySetResult(result);
            }
            else if (completion != null)
            {
                viewModel.CloseCompletionSource = completion;
                _awaitedResults.AddOrUpdate(viewModel, completion);
            }
            return closed;
        }
        catch (Exception e)
        {
            completion?.TrySetException(e);
            throw;
        }
    }

    public Task<bool> ChangePresentation(MvxPresentationHint hint, CancellationToken cancellationToken = default) =>
        cancellationToken.IsCancellationRequested ? Task.FromResult(false) : _presenter.ChangePresentation(hint);

    private static MvxViewModelInstanceRequest NewRequest(Type viewModelType, IMvxBundle presentationBundle) =>
        new(viewModelType) { PresentationValues = presentationBundle?.Data };

    private Task<bool> Show(MvxViewModelInstanceRequest request, CancellationToken cancellationToken) =>
        cancellationToken.IsCancellationRequested ? Task.FromResult(false) : _presenter.Show(request);
}
