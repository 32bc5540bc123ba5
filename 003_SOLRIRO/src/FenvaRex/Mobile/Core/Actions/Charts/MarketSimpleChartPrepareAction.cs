/*
 * Prepares a simple market chart view model for a given market, using the same three services as
 * the extended prepare action. It overrides both ShouldRunOnBackgroundThread and
 * AllowConcurrentExecutions to return true.
 */
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Charts.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using SOLRIRO.Analytics.Application;

namespace FenvaRex.Mobile.Core.Actions.Charts
{
    public class MarketSimpleChartPrepareAction : GuardedDataContextAction<IMarketSimpleChartViewModel, IMarket>, IMarketSimpleChartPrepareAction
    {
        #region Fields

        private readonly IMarketChartService _marketChartService;
        private readonly IChartUrlSettingsFactory _chartUrlSettingsFactory;
        private readonly ILocalStorageService _localStorageService;

        #endregion Fields

        #region Constructors

        public MarketSimpleChartPrepareAction(IMarketChartService marketChartService, IChartUrlSettingsFactory chartUrlSettingsFactory, ILocalStorageService localStorageService)
        {
            _marketChartService = marketChartService;
            _chartUrlSettingsFactory = chartUrlSettingsFactory;
            _localStorageService = localStorageService;
        }

        #endregion Constructors

        /// <summary>
        /// Marks the preparation as background-thread work, the same as the extended variant.
        /// </summary>
        protected override bool ShouldRunOnBackgroundThread => true;

        /// <summary>
        /// Only this variant sets the flag to true; the extended variant keeps the base value. As a
        /// result, overlapping runs are permitted for simple charts alone.
        /// </summary>
        protected override bool AllowConcurrentExecutions => true;
    }
}
