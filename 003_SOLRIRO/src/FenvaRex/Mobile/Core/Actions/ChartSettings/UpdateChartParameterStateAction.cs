/*
 * Guarded action with no data context, built from a chart parameter state service and local
 * storage. The constructor only copies both services into readonly fields, and no other members
 * are declared.
 */
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.ChartSettings.Interfaces;
using FenvaRex.Mobile.Core.Models.Chart;
using FenvaRex.Mobile.Core.Models.Chart.Clases.Sections.Clients.Charts;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using SOLRIRO.Analytics.Application;

namespace FenvaRex.Mobile.Core.Actions.ChartSettings
{
    public class UpdateChartParameterStateAction : GuardedAction, IUpdateChartParameterStateAction
    {
        #region Fields

        /// <summary>
        /// Its type is the chart parameter state service even though its name says chartType; go by
        /// the interface when using it.
        /// </summary>
        private readonly IChartParameterStateService _chartTypeStateService;
        private readonly ILocalStorageService _localStorageService;

        #endregion Fields

        #region Constructors

        public UpdateChartParameterStateAction(IChartParameterStateService chartTypeStateService, ILocalStorageService localStorageService)
        {
            _chartTypeStateService = chartTypeStateService;
            _localStorageService = localStorageService;
        }

        #endregion Constructors
    }
}
