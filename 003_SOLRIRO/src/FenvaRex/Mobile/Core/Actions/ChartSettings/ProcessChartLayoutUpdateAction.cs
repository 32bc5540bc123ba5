/*
 * Action that runs against an extended market chart view model and takes a string argument. Its
 * only injected dependency is a chart settings service, which the constructor stores; it declares
 * no other members.
 */
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.ChartSettings.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using SOLRIRO.Analytics.Application;

namespace FenvaRex.Mobile.Core.Actions.ChartSettings
{
    public class ProcessChartLayoutUpdateAction : GuardedDataContextAction<IMarketExtendedChartViewModel, string>, IProcessChartLayoutUpdateAction
    {
        #region Fields

        /// <summary>
        /// Readonly, so it is set once in the constructor and never reassigned.
        /// </summary>
        private readonly IChartSettingsService _chartSettingsService;

        #endregion Fields

        #region Constructors

        public ProcessChartLayoutUpdateAction(IChartSettingsService chartSettingsService)
        {
            _chartSettingsService = chartSettingsService;
        }

        #endregion Constructors
    }
}
