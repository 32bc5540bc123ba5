/*
 * Builds a command that closes the view model held as its data context through the extended
 * navigation service, handing it a result.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Common.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure;
using FenvaRex.Mobile.Core.Services.Navigation;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;

namespace FenvaRex.Mobile.Core.Commands.Common
{
    public class CloseViewModelCommandBuilder<TViewModel, TParameter, TResult> : AsyncGuardedDataContextCommandBuilder<TViewModel>,
        ICloseViewModelCommandBuilder<TViewModel, TParameter, TResult>
        where TViewModel : IResultViewModelBase<TParameter, TResult>
        where TParameter : IResultParameter<TResult>
    {
        private readonly IExtendedMvxNavigationService _navigationService;

        public CloseViewModelCommandBuilder(IExtendedMvxNavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        /// <summary>
        /// Closing turns off the base's long-operation notification.
        /// </summary>
        protected override bool ShouldNotifyAboutLongOperation => false;

        protected override Task ExecuteCommandAction(CancellationToken cancellationToken = default)
        {
            // The result comes from an attached Func<TResult> payload provider, evaluated at
            // execution time so it reflects current state. With none attached the result is
            // default(TResult), for instance null for reference types.
            var result = ExecutionContext.TryRetrieve<Func<TResult>>(ExecutionContextKeys.PayloadProvider, out var payloadProvider)
                ? payloadProvider()
                : default;

            return _navigationService.Close(DataContext, result, cancellationToken);
        }
    }
}
