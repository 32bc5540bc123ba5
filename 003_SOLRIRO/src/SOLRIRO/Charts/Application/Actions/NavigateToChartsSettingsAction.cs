/*
 * Forwards a request to open the chart settings screen to a navigation action for
 * ChartSettingsViewModel. The parameter and the cancellation token pass through unchanged.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Common.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.AppSettings.ChartSettings;
using SOLRIRO.Charts.Application.ViewModels.ChartSettings;

using SOLRIRO.Charts.Contracts.Actions;

namespace SOLRIRO.Charts.Application.Actions
{
    public class NavigateToChartsSettingsAction : GuardedAction<ChartSettingsViewModelParameter>, INavigateToChartsSettingsAction
    {
        #region ReadonlyProperties

        /// <summary>
        /// This is the only collaborator. It is injected once through the constructor, and every
        /// execution reuses it.
        /// </summary>
        private readonly INavigateToViewModelAction<ChartSettingsViewModel, ChartSettingsViewModelParameter> _navigateToChartSettingsAction;

        #endregion ReadonlyProperties

        #region Constructors

        public NavigateToChartsSettingsAction(
                INavigateToViewModelAction<ChartSettingsViewModel, ChartSettingsViewModelParameter> navigateToChartSettingsAction)

        {
            _navigateToChartSettingsAction = navigateToChartSettingsAction;
        }

        #endregion Constructors

        /// <summary>
        /// Returns the inner action's ExecuteGuarded task rather than awaiting it, so the caller
        /// sees when the navigation completes and any fault it raises.
        /// </summary>
        protected override Task Execute(ChartSettingsViewModelParameter parameter, CancellationToken cancellationToken = default) =>
            _navigateToChartSettingsAction.ExecuteGuarded(parameter, cancellationToken);
    }
}
