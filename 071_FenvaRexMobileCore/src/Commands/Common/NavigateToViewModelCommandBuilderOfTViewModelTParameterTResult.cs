/*
 * Builds a command that opens a result-returning view model and passes its result back. The
 * navigation parameter comes from an attached payload provider evaluated at execution time. The
 * awaited result goes to an attached return-value receiver, if there is one.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure;
using FenvaRex.Mobile.Core.Services.Navigation;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;

namespace FenvaRex.Mobile.Core.Commands.Common
{
    public class NavigateToViewModelCommandBuilder<TViewModel, TParameter, TResult> : AsyncGuardedCommandBuilder
        where TViewModel : IResultViewModelBase<TParameter, TResult>
        where TParameter : IResultParameter<TResult>
    {
        private readonly IExtendedMvxNavigationService _navigationService;

        public NavigateToViewModelCommandBuilder(IExtendedMvxNavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        protected override async Task ExecuteCommandAction(CancellationToken cancellationToken = default)
        {
            // Without a payload provider the command throws. Because this runs inside the guarded
            // pipeline, the guard sees the exception.
            if (!ExecutionContext.TryRetrieve<Func<TParameter>>(ExecutionContextKeys.PayloadProvider, out var payloadProvider))
            {
                throw new InvalidOperationException($"{GetType().Name} needs a payload provider attached.");
            }

            var result = await _navigationService.Navigate<TViewModel, TParameter, TResult>(payloadProvider(), InvocationOrigin, cancellationToken);

            // The receiver is stored as a plain Delegate. Only an Action<TResult> gets the result;
            // any other delegate type is silently skipped.
            if (ExecutionContext.TryRetrieve<Delegate>(ExecutionContextKeys.ReturnValueProvider, out var receiver) &&
                receiver is Action<TResult> returnValueReceiver)
            {
                returnValueReceiver(result);
            }
        }
    }
}
