/*
 * Factory that implements IChartUrlSettingsFactory, the interface both market chart prepare
 * actions take in their constructors. It holds a device info service and local storage. Both come
 * in through the constructor and are kept in readonly fields, and no other members are declared.
 */
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Mobile.Core.Common.Enums;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Constants;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.Telemetry.Interfaces;
using FenvaRex.Mobile.Core.Services.WebSiteHelpers.Interface;
using SOLRIRO.Analytics.Application;
using SOLRIRO.Trading.Orders;
using FenvaRex.Domain.Models.Trading;
using FenvaRex.Domain.Models.Trading.Interfaces;

namespace FenvaRex.Mobile.Core.Factories.Chart
{
    public class ChartUrlSettingsFactory : IChartUrlSettingsFactory
    {
        #region Fields

        private readonly IDeviceInfoService _deviceInfoService;
        private readonly ILocalStorageService _localStorageService;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Copies both services without null checks; each field is set only here.
        /// </summary>
        public ChartUrlSettingsFactory(IDeviceInfoService deviceInfoService, ILocalStorageService localStorageService)
        {
            _deviceInfoService = deviceInfoService;
            _localStorageService = localStorageService;
        }

        #endregion Constructors
    }
}
