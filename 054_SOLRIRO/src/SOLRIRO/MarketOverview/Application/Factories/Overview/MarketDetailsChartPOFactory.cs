/*
 * Builds the chart presentation object for market details. It picks the data adapter by chart size
 * and gives the shared chart service, view-model locator and messenger to each chart it creates.
 * The two adapters are injected once and reused, so each Create call sets the chosen adapter's
 * market before handing it over. Charts made by earlier calls hold the same adapter instance.
 */
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using SOLRIRO.Charts.DataAdapter.Adapters.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Market.Interfaces;
using SOLRIRO.MarketOverview.Application.PresentationObjects;
using FenvaRex.Domain.Models.Interfaces;
using MvvmCross.Plugin.Messenger;
using SOLRIRO.MarketOverview.Application.Factories.Interfaces;

namespace SOLRIRO.MarketOverview.Application.Factories.Overview {
	public class MarketDetailsChartPOFactory :IMarketDetailsChartPOFactory {
		#region Members

		private readonly IGetAllOrdersAndPositionsChartDataForSimpleAdapter _chartDataAdapter;
		private readonly IGetAllOrdersAndPositionsChartDataForExtendedAdapter _extendedChartDataAdapter;
		private readonly IMarketChartService _marketChartService;
		private readonly IChartViewModelLocator _chartViewModelLocator;
		private readonly IMvxMessenger _messenger;
		#endregion

		#region Constructors

		public MarketDetailsChartPOFactory(
			IGetAllOrdersAndPositionsChartDataForSimpleAdapter chartDataAdapter,
			IGetAllOrdersAndPositionsChartDataForExtendedAdapter extendedChartDataAdapter,
			IMarketChartService marketChartService,
			IChartViewModelLocator chartViewModelLocator,
			IMvxMessenger messenger
		) {
			_chartDataAdapter = chartDataAdapter;
			_extendedChartDataAdapter = extendedChartDataAdapter;
			_marketChartService = marketChartService;
			_chartViewModelLocator = chartViewModelLocator;
			_messenger = messenger;
		}
		#endregion
		#region Methods

		public IMarketDetailsChartPO Create(
			ChartSize chartSize,
			IMarket market
		) {
			// The full-screen chart is the extended one: its adapter fills that chart, the simple adapter the others.
			IChartDataAdapter chartDataAdapter;
			// Any ChartSize other than Fullscreen falls to the simple adapter.
			if (chartSize == ChartSize.Fullscreen) {
				_extendedChartDataAdapter.SetMarket(market);
				chartDataAdapter = _extendedChartDataAdapter;
			} else {
				_chartDataAdapter.SetMarket(market);
				chartDataAdapter = _chartDataAdapter;
			}

			// Market is assigned through the object initializer, so it is set only after the
			// MarketDetailsChartPO constructor has run.
			return new MarketDetailsChartPO(
				chartSize,
		chartDataAdapter,
		_marketChartService,
		_chartViewModelLocator,
		_messenger
		) {
				Market = market
			};
		}

		#endregion

	}
}
