/*
 * Refreshes the simple and extended market chart view models in the background and loads chart
 * settings per market. Each chart size keeps its own cancellation token source: every refresh
 * cancels the previous one for that size, creates a new one, and hands its token to a
 * fire-and-forget task that asks the view model to reload. The chart view model locator is lazy,
 * resolved on first use rather than at construction.
 */
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Charts.Application.Services
{
	public class MarketChartService : IMarketChartService
	{
		public const string MarketIdKey = "marketId";

		public static readonly int ExtendedChartRefreshDelay = 500;

		private readonly IChartSettingsService _chartSettingsService;
		private readonly ITaskFactory _taskFactory;
		private readonly Lazy<IChartViewModelLocator> _chartViewModelLocator;

		/// <summary>
		/// Replaced on every refresh of the matching chart; the previous source is cancelled first
		/// so only the newest request keeps a live token.
		/// </summary>
		private CancellationTokenSource _simpleChartRequestCancellationTokenSource;
		private CancellationTokenSource _extendedChartRequestCancellationTokenSource;

		public MarketChartService(
			IChartSettingsService chartSettingsService,
			ITaskFactory taskFactory,
			Lazy<IChartViewModelLocator> chartViewModelLocator)
		{
			_chartSettingsService = chartSettingsService;
			_taskFactory = taskFactory;
			_chartViewModelLocator = chartViewModelLocator;
		}

		public async Task<string> GetChartSettings(int marketId)
		{
			var chartSettings = await _chartSettingsService.GetChartSettings(marketId);
			return chartSettings;
		}

		public void RefreshSimpleChart(IMarket market = null)
		{
			_simpleChartRequestCancellationTokenSource?.Cancel();
			_simpleChartRequestCancellationTokenSource = new CancellationTokenSource();

			var marketChartViewModel = _chartViewModelLocator.Value.GetMarketChartViewModel(ChartSize.Simple);
			_taskFactory
				.CreateAndRun(
					() => marketChartViewModel.TryReloadChart(market),
					_simpleChartRequestCancellationTokenSource.Token)
				.FireAndForget();
		}

		/// <summary>
		/// The token is passed both to the task and to the delay before the reload, so a later
		/// refresh or CancelExtendedChartLastRequest cancels the token a waiting reload is using.
		/// </summary>
		public void RefreshExtendedChart(IMarket market = null, int delay = 0)
		{
			_extendedChartRequestCancellationTokenSource?.Cancel();
			_extendedChartRequestCancellationTokenSource = new CancellationTokenSource();
			var cancellationToken = _extendedChartRequestCancellationTokenSource.Token;

			var marketChartViewModel = _chartViewModelLocator.Value.GetMarketChartViewModel(ChartSize.Extended);
			_taskFactory
				.CreateAndRun(
					async () =>
					{
						await _taskFactory.Delay(delay, cancellationToken);
						await marketChartViewModel.TryReloadChart(market);
					},
					cancellationToken)
				.FireAndForget();
		}

		/// <summary>
		/// A null size, or one outside Simple and Extended, refreshes both charts.
		/// </summary>
		public void RefreshCharts(ChartSize? size)
		{
			if (size.HasValue)
			{
				switch (size.Value)
				{
					case ChartSize.Simple:
						RefreshSimpleChart();
						return;
					case ChartSize.Extended:
						RefreshExtendedChart();
						return;
				}
			}

			RefreshSimpleChart();
			RefreshExtendedChart();
		}

		public void CancelExtendedChartLastRequest()
		{
			// The view model is switched to a blank page before the last extended request's token
			// is cancelled.
			var marketChartViewModel = _chartViewModelLocator.Value.GetMarketChartViewModel(ChartSize.Extended);
			marketChartViewModel.SetBlankPage();

			_extendedChartRequestCancellationTokenSource?.Cancel();
		}
	}
}
