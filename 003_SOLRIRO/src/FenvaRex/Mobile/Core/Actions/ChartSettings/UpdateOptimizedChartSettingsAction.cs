/*
 * Action bound to a market chart view model base that takes chart layout settings as its argument.
 * Its only dependency is a chart settings service, injected through the constructor and kept in a
 * readonly field. It declares no other members.
 */
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.ChartSettings.Interfaces;
using FenvaRex.Mobile.Core.Models.Chart;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using SOLRIRO.Charts.Application.Models.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.ChartSettings
{
    public class UpdateOptimizedChartSettingsAction : GuardedDataContextAction<IMarketChartViewModelBase, IChartLayoutSettings>, IUpdateOptimizedChartSettingsAction
    {
        #region Fields

        private readonly IChartSettingsService _chartSettingsService;

        #endregion Fields

        #region Constructors

        public UpdateOptimizedChartSettingsAction(IChartSettingsService chartSettingsService)
        {
            _chartSettingsService = chartSettingsService;
        }

        #endregion Constructors
    }
}
