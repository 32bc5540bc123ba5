/*
 * Produces a list of menu sections as the result of a guarded action, and holds a navigation
 * service, local storage, a user repository and a charts storage for that work. Each toggle method
 * takes one boolean and writes it twice through SetKeyValue. One key starts with the inline chart
 * options name and the other with the fullscreen one, so both chart views share the same stored
 * setting.
 */
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.ChartSettings.Interfaces;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Constants;
using FenvaRex.Mobile.Core.Constants.Settings;
using FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using System.Collections.Generic;
using MvvmCross.Navigation;
using SOLRIRO.Analytics.Application;
using SOLRIRO.Charts.Application.Storages;

namespace FenvaRex.Mobile.Core.Actions.ChartSettings
{
    public class CreateChartSettingsSectionsAction : GuardedResultAction<IList<IMenuSectionPO>>, ICreateChartSettingsSectionsAction
    {
        #region Constants

        private const int ShowNetPositionsIndex = 1;

        #endregion Constants

        #region Fields

        private readonly IMvxNavigationService _navigationService;
        private readonly ILocalStorageService _localStorageService;
        private readonly IUserRepository _userRepository;
        private readonly IChartsStorage _chartsStorage;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Stores the four injected services in readonly fields without checking them for null.
        /// </summary>
        public CreateChartSettingsSectionsAction(IMvxNavigationService navigationService, ILocalStorageService localStorageService, IUserRepository userRepository, IChartsStorage chartsStorage)
        {
            _navigationService = navigationService;
            _localStorageService = localStorageService;
            _userRepository = userRepository;
            _chartsStorage = chartsStorage;
        }

        #endregion Constructor

        #region Key Names

        private static string DefaultSettingsKey => "Default";

        /// <summary>
        /// ChartOptions for inline charts
        /// </summary>
        private static string SectionsSimpleChartOptionsKey => "SimpleMarketChartViewModel";

        /// <summary>
        /// ChartOptions for fullscreen charts
        /// </summary>
        private static string FullScreenChartOptionsKey => "MarketChartViewModel";
        #endregion Key Names
        #region Toggle action Methods

        /// <summary>
        /// Writes the value under both prefixes, inline first and then fullscreen. For true it sets
        /// SimpleMarketChartViewModel_ShowOrders and MarketChartViewModel_ShowOrders to true. Keep
        /// the two calls together, or one chart view would read a different setting from the other.
        /// </summary>
        private void ToggleShowOrders(bool val)
        {
            SetKeyValue($"{SectionsSimpleChartOptionsKey}_ShowOrders", val);
            SetKeyValue($"{FullScreenChartOptionsKey}_ShowOrders", val);
        }

        /// <summary>
        /// Uses the same two-key pattern for the historical activity flag, so both views see one
        /// value.
        /// </summary>
        private void ToggleShowHistoricalActivity(bool val)
        {
            SetKeyValue($"{SectionsSimpleChartOptionsKey}_ShowHistoricalActivity", val);
            SetKeyValue($"{FullScreenChartOptionsKey}_ShowHistoricalActivity", val);
        }

        /// <summary>
        /// Stores the net-position-only flag under the _NetPositionOnly suffix for both chart
        /// prefixes.
        /// </summary>
        private void ToggleNetPositionOnly(bool val)
        {
            SetKeyValue($"{SectionsSimpleChartOptionsKey}_NetPositionOnly", val);
            SetKeyValue($"{FullScreenChartOptionsKey}_NetPositionOnly", val);
        }

        /// <summary>
        /// The stored suffix is _ShowQuickSpreads, not ShowLimits, so readers of these settings
        /// must use that key. Renaming the method leaves the stored keys unchanged.
        /// </summary>
        private void ToggleShowLimits(bool val)
        {
            SetKeyValue($"{SectionsSimpleChartOptionsKey}_ShowQuickSpreads", val);
            SetKeyValue($"{FullScreenChartOptionsKey}_ShowQuickSpreads", val);
        }

        /// <summary>
        /// Writes the _ShowIntradayData keys for both prefixes; the method name does not appear in
        /// the key.
        /// </summary>
        private void HistoricalIntradayData(bool val)
        {
            SetKeyValue($"{SectionsSimpleChartOptionsKey}_ShowIntradayData", val);
            SetKeyValue($"{FullScreenChartOptionsKey}_ShowIntradayData", val);
        }
                
        /// <summary>
        /// Writes the _ShowOpenLevels keys, so the open rates toggle is stored under that suffix
        /// for both views.
        /// </summary>
        private void ToggleShowOpenRates(bool val)
        {
            SetKeyValue($"{SectionsSimpleChartOptionsKey}_ShowOpenLevels", val);
            SetKeyValue($"{FullScreenChartOptionsKey}_ShowOpenLevels", val);
        }

        #endregion Toggle action Methods
    }
}
