/*
 * A generic guarded action that navigates to TViewModel with the given parameter, with no extra
 * logic of its own.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Common.Interfaces;
using FenvaRex.Mobile.Core.Extensions.NavigationServiceExtensions;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace FenvaRex.Mobile.Core.Actions.Common
{
    public class NavigateToViewModelAction<TViewModel, TParameter> : GuardedAction<TParameter>, INavigateToViewModelAction<TViewModel, TParameter>
        where TViewModel : IMvxViewModel<TParameter>
    {
        private readonly IMvxNavigationService _navigationService;

        public NavigateToViewModelAction(IMvxNavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        /// <summary>
        /// InvocationOrigin comes from the guarded base. The navigation-service extension overload
        /// receives it along with the parameter and the token.
        /// </summary>
        protected override Task Execute(TParameter parameter, CancellationToken cancellationToken = default) =>
            _navigationService.Navigate<TViewModel, TParameter>(parameter, InvocationOrigin, cancellationToken);
    }
}
