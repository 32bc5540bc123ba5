/*
 * Loads the simple and extended market charts by building an interactiveChart URL for a market and
 * handing it to the matching view model. Each refresh cancels the previous request for its chart
 * through a per-chart CancellationTokenSource, then runs on the task factory: it resolves the
 * host, fetches the stored or default chart definition through IChartSettingsService, adds prices,
 * time zone offset and theme, and loads the chart. A missing hostname setting makes the URL null
 * and the refresh only logs an error.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums.Chart;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.Helpers;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using FenvaRex.Mobile.Shared.Abstractions.DataAccess;
using FenvaRex.Domain.Notifications;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces.Common;
using FenvaRex.Mobile.Shared.Abstractions.Storage;
using Common.Logger;
using Common.Utilities;
using Domain.Managers;
using Domain.Pools.Interfaces;
using Domain.Shared;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using SOLRIRO.FenvaRex.Common;
using FenvaRex.Domain.Enums;
using SOLRIRO.Shared.Abstractions.Storage;
using SOLRIRO.Charts.Application.Services.Interfaces;

namespace FenvaRex.Mobile.Core.Services.MarketChartServices
{
    [SingleInstanceIoCRegistration]
    public class MarketChartService : IMarketChartService
    {
        /// <summary>
        /// Also used as the market id query parameter name in the chart URL.
        /// </summary>
        public const string MarketIdKey = "marketId";

        private readonly IInterestingItemsRepository _interestingItemsRepository;
        private readonly IUserRepository _userRepository;
        private readonly IChartThemeProvider _chartThemeProvider;
        private readonly IChartSettingsService _chartSettingsService;
        private readonly ITaskFactory _taskFactory;
        private readonly Lazy<IChartViewModelLocator> _chartViewModelLocator;
        private readonly IThemeStorage _themeStorage;
        private readonly ITimeZoneHelper _timeZoneHelper;

        /// <summary>
        /// One source per chart: each refresh cancels the previous source for that chart and
        /// replaces it, so only the latest request's token is uncancelled.
        /// </summary>
        private CancellationTokenSource _simpleChartRequestCancellationTokenSource;
        private CancellationTokenSource _extendedChartRequestCancellationTokenSource;
        public static readonly int ExtendedChartRefreshDelay;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MarketChartService(
            IInterestingItemsRepository interestingItemsRepository,
            IUserRepository userRepository,
            IChartThemeProvider chartThemeProvider,
            IThemeRepository themeRepository,
            IChartSettingsService chartSettingsService,
            ITaskFactory taskFactory,
            Lazy<IChartViewModelLocator> chartViewModelLocator,
            IThemeStorage themeStorage,
            ITimeZoneHelper timeZoneHelper)
        {
            _interestingItemsRepository = interestingItemsRepository;
            _userRepository = userRepository;
            _chartThemeProvider = chartThemeProvider;
            _chartSettingsService = chartSettingsService;
            _taskFactory = taskFactory;
            _chartViewModelLocator = chartViewModelLocator;
            _themeStorage = themeStorage;
            _timeZoneHelper = timeZoneHelper;
        }

        private string MobileUrlSimple
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_interestingItemsRepository.CthSimpleMobilePerformanceChartingHostname == null)
                {
                    Logger.Info(
                        "_interestingItemsRepository.CthSimpleMobilePerformanceChartingHostname is invalid {0}",
                        _interestingItemsRepository.CthSimpleMobilePerformanceChartingHostname);
                    return null;
                }

                var host = !string.IsNullOrEmpty(_interestingItemsRepository.CthSimpleMobilePerformanceChartingHostname.Value)
                    ? _interestingItemsRepository.CthSimpleMobilePerformanceChartingHostname.Value
                    : SolriroLegacyConstants.CthSimpleMobilePerformanceChartingsHostname;

                return "https://" + host;
            }
        }

        /// <summary>
        /// Same rules as MobileUrlSimple, but logs a warning rather than info when the setting is
        /// missing.
        /// </summary>
        private string MobileUrlExtended
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_interestingItemsRepository.CthExtendedMobilePerformanceChartingHostname == null)
                {
                    Logger.Warn(
                        "_interestingItemsRepository.CthExtendedMobilePerformanceChartingHostname is invalid {0}",
                        _interestingItemsRepository.CthExtendedMobilePerformanceChartingHostname);
                    return null;
                }

                var host = !string.IsNullOrEmpty(_interestingItemsRepository.CthExtendedMobilePerformanceChartingHostname.Value)
                    ? _interestingItemsRepository.CthExtendedMobilePerformanceChartingHostname.Value
                    : SolriroLegacyConstants.CthExtendedMobilePerformanceChartingsHostname;

                return "https://" + host;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshSimpleChart(IMarket market = null)
        {
            // The view model is captured here, before the task starts, while the extended refresh
            // reads it inside the task.
            var marketSimpleChartViewModel = _chartViewModelLocator.Value.MarketSimpleChartViewModel;
            market = market ?? marketSimpleChartViewModel.Market;
            // Cancelling the old source stops a slower earlier request from loading its URL over
            // this one.
            _simpleChartRequestCancellationTokenSource?.Cancel();
            _simpleChartRequestCancellationTokenSource = new CancellationTokenSource();
            var cancellationToken = _simpleChartRequestCancellationTokenSource.Token;

            this._taskFactory.Run(async () =>
            {
                var url = await this.BuildUrlAsync(MobileUrlSimple, market);

                if (url == null)
                {
                    Logger.Error($"Failed to plot simple chart for marketId : {market.MarketId}");
                    return;
                }

                // Checked only after the URL is built, so a superseded request still reads
                // settings but never loads the chart.
                if (cancellationToken.IsCancellationRequested)
                    return;

                marketSimpleChartViewModel.LoadChart(url, market);
                // IsLoading is raised only after LoadChart is called, and the task then waits on
                // WaitWhileChartIsLoadingAsync.
                marketSimpleChartViewModel.IsLoading = true;

                await marketSimpleChartViewModel.WaitWhileChartIsLoadingAsync(true);
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshExtendedChart(IMarket market = null, int delay = default(int))
        {
            _extendedChartRequestCancellationTokenSource?.Cancel();
            _extendedChartRequestCancellationTokenSource = new CancellationTokenSource();
            var cancellationToken = _extendedChartRequestCancellationTokenSource.Token;

            this._taskFactory.Run(async () =>
            {
                // Only a positive delay waits; the wait uses the token, so a newer refresh during
                // the delay ends this one with a cancellation exception.
                if (delay > default(int))
                    await Task.Delay(delay, cancellationToken);

                var marketExtendedChartViewModel = _chartViewModelLocator.Value.MarketExtendedChartViewModel;
                market = market ?? marketExtendedChartViewModel.Market;

                var url = await this.BuildUrlAsync(MobileUrlExtended, market);

                if (url == null)
                {
                    Logger.Error($"Failed to plot extended chart for marketId : {market.MarketId}");
                    return;
                }

                // Here cancellation throws rather than returning, and the error callback below
                // ignores it.
                cancellationToken.ThrowIfCancellationRequested();

                marketExtendedChartViewModel.InitializeChartWithMarket(market);
                marketExtendedChartViewModel.LoadChart(url, market);

                await marketExtendedChartViewModel.WaitWhileChartIsLoadingAsync(true);

                // After loading, the chart is given the market's current bid and offer so it
                // starts from the latest prices.
                marketExtendedChartViewModel.OnBidPriceUpdated(market.Prices.BidPrice);
                marketExtendedChartViewModel.OnOfferPriceUpdated(market.Prices.OfferPrice);
            }, (e) =>
            {
                // Cancellation is the normal outcome of a superseded refresh, so only other
                // failures are logged.
                if (e is OperationCanceledException || e is TaskCanceledException)
                    return;

                Logger.Error($"Failed to refresh extended chart: {e.Message}");
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshCharts(ChartSize? size)
        {
            // A null size refreshes both charts, extended first; any other undefined ChartSize
            // value throws.
            switch (size)
            {
                case ChartSize.Simple:
                    RefreshSimpleChart();
                    return;
                case ChartSize.Extended:
                    RefreshExtendedChart();
                    return;
                case null:
                    RefreshExtendedChart();
                    RefreshSimpleChart();
                    return;
                default:
                    throw new ArgumentOutOfRangeException(nameof(size), size, null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CancelExtendedChartLastRequest()
        {
            // Cancels without replacing the source, so a refresh already past its cancellation
            // checks still finishes; the next refresh creates a new source.
            _extendedChartRequestCancellationTokenSource?.Cancel();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task<string> BuildUrlAsync(string mobileUrl, IMarket market)
        {
            if (mobileUrl == null)
                return null;

            var chartProperties = await _chartSettingsService.GetChartSettingsAsync(market.MarketId);

            int timezoneOffsetInMinutes = _timeZoneHelper.GetTimeZoneInfo().GetTimezoneOffsetFromUtcInMinutes();

            // The definition JSON is escaped with Uri.EscapeDataString so its braces, quotes and
            // ampersands cannot break the query; a null definition is sent as empty.
            return $"{mobileUrl}/api/charts/interactiveChart?{MarketIdKey}={market.MarketId}&OfferPrice={market.Prices.OfferPrice}&BidPrice={market.Prices.BidPrice}&chartDefinition={Uri.EscapeDataString(chartProperties.Settings ?? string.Empty)}&timeZoneOffset={timezoneOffsetInMinutes}&theme={_themeStorage.GetSelectedChartsTheme()}";
        }
    }
}
