/*
 * Navigates to view models while passing an invocation origin in the presentation bundle. The
 * origin is stored as a string under a fixed key.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace FenvaRex.Mobile.Core.Extensions.NavigationServiceExtensions
{
    public static class MvxNavigationServiceExtensions
    {
        /// <summary>
        /// Same text as ExecutionContextKeys.InvocationOrigin, but declared separately; changing
        /// one does not change the other.
        /// </summary>
        public const string InvocationOriginKey = "InvocationOrigin";

        public static Task<bool> Navigate<TViewModel>(this IMvxNavigationService navigationService, InvocationOrigin invocationOrigin,
            CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel =>
            navigationService.Navigate<TViewModel>(ToPresentationBundle(invocationOrigin), cancellationToken);

        public static Task<bool> Navigate<TViewModel, TParameter>(this IMvxNavigationService navigationService, TParameter param,
            InvocationOrigin invocationOrigin, CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel<TParameter> =>
            navigationService.Navigate<TViewModel, TParameter>(param, ToPresentationBundle(invocationOrigin), cancellationToken);

        /// <summary>
        /// The bundle holds the enum's ToString form, normally the member name, so readers must
        /// parse it back into the enum.
        /// </summary>
        public static IMvxBundle ToPresentationBundle(this InvocationOrigin invocationOrigin) =>
            new MvxBundle(new Dictionary<string, string> { [InvocationOriginKey] = invocationOrigin.ToString() });
    }
}
