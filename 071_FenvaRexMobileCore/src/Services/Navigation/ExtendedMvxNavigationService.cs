/*
 * Wraps MvvmCross navigation and adds a result-returning flow for view models whose parameter
 * carries an OnResult callback. Navigate wraps that callback so the first reported result
 * completes the awaited task. Close reports the result through the same callback before closing
 * the view model. The other members forward directly to the wrapped IMvxNavigationService.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.NavigationServiceExtensions;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using MvvmCross.Navigation;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Services.Navigation
{
    [ManualIoCRegistration]
    public class ExtendedMvxNavigationService : IExtendedMvxNavigationService
    {
        private readonly IMvxNavigationService _navigationService;

        public ExtendedMvxNavigationService(IMvxNavigationService navigationService)
        {
            _navigationService = navigationService ?? throw new ArgumentNullException(nameof(navigationService));
        }

        public async Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param, InvocationOrigin invocationOrigin = default,
            CancellationToken cancellationToken = default)
            where TViewModel : IResultViewModelBase<TParameter, TResult>
            where TParameter : IResultParameter<TResult>
        {
            // RunContinuationsAsynchronously keeps the awaiting caller from resuming inline inside
            // whatever code sets the result, such as the view model's close path or the
            // cancellation callback.
            var completion = new TaskCompletionSource<TResult>(TaskCreationOptions.RunContinuationsAsynchronously);
            // The caller's own callback is captured before it is replaced, so it still runs, once
            // and only for the winning result.
            var callerOnResult = param.OnResult;
            // Mutates the caller's parameter object: after this point its OnResult is the wrapper,
            // not the original callback.
            param.OnResult = async result =>
            {
                // The first result wins: a view model closed with a result also reports null when its view is destroyed.
                if (completion.TrySetResult(result) && callerOnResult != null)
                {
                    await callerOnResult(result).ConfigureAwait(false);
                }
            };

            // Cancellation completes the task with default(TResult) instead of cancelling it, so
            // callers get e.g. null rather than an OperationCanceledException; the registration is
            // disposed when the method returns.
            using (cancellationToken.Register(() => completion.TrySetResult(default)))
            {
                // The invocation origin reaches MvvmCross as a presentation bundle; the returned
                // bool tells whether the view model was shown.
                var shown = await _navigationService
                    .Navigate<TViewModel, TParameter>(param, invocationOrigin.ToPresentationBundle(), cancellationToken)
                    .ConfigureAwait(false);
                // A view model that was never shown cannot report a result, so default completes
                // the task rather than leaving it pending forever.
                if (!shown)
                {
                    completion.TrySetResult(default);
                }

                // Completes with whichever comes first: the view model's result, cancellation, or
                // the failed-navigation default.
                return await completion.Task.ConfigureAwait(false);
            }
        }

        public async Task<bool> Close<TParameter, TResult>(IResultViewModelBase<TParameter, TResult> viewModel, TResult result,
            CancellationToken cancellationToken = default)
            where TParameter : IResultParameter<TResult>
        {
            // For a parameter set up by the Navigate above, this call completes the caller's task
            // with result, so the null reported later when the view is destroyed is ignored;
            // without a parameter or callback the view model is simply closed.
            var onResult = viewModel.NavigationParameter?.OnResult;
            if (onResult != null)
            {
                await onResult(result).ConfigureAwait(false);
            }

            // Reached only after the callback finishes; an exception from the callback propagates
            // and the view model is not closed.
            return await _navigationService.Close(viewModel, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// This and the remaining members forward unchanged, so they get none of the first-result
        /// handling above.
        /// </summary>
        public Task<bool> Navigate(Type viewModelType, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default) =>
            _navigationService.Navigate(viewModelType, presentationBundle, cancellationToken);

        public Task<bool> Navigate<TParameter>(Type viewModelType, TParameter param, IMvxBundle presentationBundle = null,
            CancellationToken cancellationToken = default) =>
            _navigationService.Navigate(viewModelType, param, presentationBundle, cancellationToken);

        public Task<TResult> Navigate<TParameter, TResult>(Type viewModelType, TParameter param, IMvxBundle presentationBundle = null,
            CancellationToken cancellationToken = default) =>
            _navigationService.Navigate<TParameter, TResult>(viewModelType, param, presentationBundle, cancellationToken);

        public Task<bool> Navigate<TViewModel>(IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel =>
            _navigationService.Navigate<TViewModel>(presentationBundle, cancellationToken);

        public Task<bool> Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle presentationBundle = null,
            CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel<TParameter> =>
            _navigationService.Navigate<TViewModel, TParameter>(param, presentationBundle, cancellationToken);

        public Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param, IMvxBundle presentationBundle = null,
            CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel<TParameter, TResult> =>
            _navigationService.Navigate<TViewModel, TParameter, TResult>(param, presentationBundle, cancellationToken);

        public Task<bool> Close(IMvxViewModel viewModel, CancellationToken cancellationToken = default) =>
            _navigationService.Close(viewModel, cancellationToken);

        public Task<bool> Close<TResult>(IMvxViewModelResult<TResult> viewModel, TResult result, CancellationToken cancellationToken = default) =>
            _navigationService.Close(viewModel, result, cancellationToken);

        public Task<bool> ChangePresentation(MvxPresentationHint hint, CancellationToken cancellationToken = default) =>
            _navigationService.ChangePresentation(hint, cancellationToken);
    }
}
