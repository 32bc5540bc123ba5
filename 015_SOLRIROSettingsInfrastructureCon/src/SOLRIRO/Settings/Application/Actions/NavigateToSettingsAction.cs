/*
 * Navigates to SettingsViewModel through the MvvmCross navigation service. It runs as a
 * GuardedAction, and callers reach it through INavigateToSettingsAction.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using MvvmCross.Navigation;
using SOLRIRO.Settings.Application.ViewModels;
using SOLRIRO.Settings.Contracts.Actions;

namespace SOLRIRO.Settings.Application.Actions
{
    /// <summary>Opens the settings screen.</summary>
    public class NavigateToSettingsAction : GuardedAction, INavigateToSettingsAction
    {
        private readonly IMvxNavigationService _navigationService;

        public NavigateToSettingsAction(IMvxNavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        /// <summary>
        /// The caller's cancellation token is passed straight to Navigate. Any guarding around this
        /// call comes from the base class, not from here.
        /// </summary>
        protected override Task Execute(CancellationToken cancellationToken = default) =>
            _navigationService.Navigate<SettingsViewModel>(cancellationToken: cancellationToken);
    }
}
