/*
 * Creates URL settings for the simple and extended charts from the stored time frame, chart type
 * and price type plus the device's two-letter language.
 */
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using SOLRIRO.Charts.Application.Models;
using SOLRIRO.Charts.Application.Services.Interfaces;

namespace SOLRIRO.Charts.Application.Factories
{
	public class ChartUrlSettingsFactory : IChartUrlSettingsFactory
	{
		private readonly IDeviceInfoService _deviceInfoService;
		private readonly ILocalStorageService _localStorageService;

		public ChartUrlSettingsFactory(IDeviceInfoService deviceInfoService, ILocalStorageService localStorageService)
		{
			_deviceInfoService = deviceInfoService;
			_localStorageService = localStorageService;
		}

		/// <summary>
		/// The simple chart hides the market name and the extended chart shows it; every other
		/// value is read fresh at each call.
		/// </summary>
		public IChartUrlSettings GetForSimpleChart()
			=> GetDefaultChartSettings(true);

		public IChartUrlSettings GetForExtendedChart()
			=> GetDefaultChartSettings(false);

		private IChartUrlSettings GetDefaultChartSettings(bool hideMarketName)
		{
			var language = _deviceInfoService.TwoLetterISODeviceLanguage;

			return new ChartUrlSettings(
				timeFrame: _localStorageService.TimeFrameSetting,
				chartType: _localStorageService.ChartTypeSetting,
				priceType: _localStorageService.PriceTypeSetting,
				locale: language,
				hideMarketName: hideMarketName);
		}
	}
}
