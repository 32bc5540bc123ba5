/*
 * Builds a command that navigates to TViewModel and hands it the command's argument as the
 * navigation parameter. The attached invocation origin and the cancellation token go along, all
 * inside the shared guarded pipeline.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Common.Interfaces;
using FenvaRex.Mobile.Core.Extensions.NavigationServiceExtensions;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace FenvaRex.Mobile.Core.Commands.Common
{
    public class NavigateToViewModelCommandBuilder<TViewModel, TParameter> : AsyncGuardedCommandBuilder<TParameter>,
        INavigateToViewModelCommandBuilder<TViewModel, TParameter>
        where TViewModel : IMvxViewModel<TParameter>
    {
        private readonly IMvxNavigationService _navigationService;

        public NavigateToViewModelCommandBuilder(IMvxNavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        /// <summary>
        /// The argument goes through unchanged; no check of it is made here.
        /// </summary>
        protected override Task ExecuteCommandAction(TParameter parameter, CancellationToken cancellationToken = default) =>
            _navigationService.Navigate<TViewModel, TParameter>(parameter, InvocationOrigin, cancellationToken);
    }
}
