using FenvaRex.Mobile.Core.Constants;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.PerformanceKPI.Interfaces;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.Analytics.PerformanceKPI;
using SOLRIRO.FenvaRex.Endpoints.PerformanceKPI;
using SOLRIRO.FenvaRex.Endpoints.PerformanceKPI.DTO;
using System;
using System.Collections.Concurrent;
using System.Linq;
using FenvaRex.Domain.Services.Interfaces;
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Adapter.Timers;
using System.Diagnostics;

#if DEBUG
using FenvaRex.Mobile.Core.Pages.DevSettings.Popups;
#endif

namespace FenvaRex.Mobile.Core.Services.PerformanceKPI
{
    [SingleInstanceIoCRegistration(false)]
    public partial class PerformanceKPIService : IPerformanceKPIService
    {
        private const int MaxEntriesCount = 10;

        private readonly IDeviceInfoService _deviceInfoService;
        private readonly ConcurrentDictionary<PerformanceEntry, bool> _startedMetrics;
        private readonly ConcurrentDictionary<PerformanceEntry, bool> _completedMetrics;
        private readonly IPerformanceKPIEndpoint _performanceKpiEndpoint;
        private readonly IConfigService _configService;
        private readonly ITimeSpanProvider _timeSpanProvider;
        private readonly ITimerWrapperFactory _timerWrapperFactory;
        
        private ITimerWrapper _timerWrapper;
        private readonly object _timerLock = new object();

        public PerformanceKPIService(IConfigService configService,
                                     IDeviceInfoService deviceInfoService,
                                     IPerformanceKPIEndpoint performanceKpiEndpoint,
                                     ITimeSpanProvider timeSpanProvider,
                                     ITimerWrapperFactory timerWrapperFactory)
        {
            _configService = configService;
            _deviceInfoService = deviceInfoService;
            _performanceKpiEndpoint = performanceKpiEndpoint;
            _timeSpanProvider = timeSpanProvider;
            _timerWrapperFactory = timerWrapperFactory;

            _startedMetrics = new ConcurrentDictionary<PerformanceEntry, bool>();
            _completedMetrics = new ConcurrentDictionary<PerformanceEntry, bool>();
        }

        public void StartMeasureLogin() => StartMeasure(PerformanceKPIEvents.Login);
        public void StartMeasureLoginFingerprint() => StartMeasure(PerformanceKPIEvents.LoginFingerprint);
        public void StartMeasureLoginFace() => StartMeasure(PerformanceKPIEvents.LoginFace);
        public void StartMeasureDealTime() => StartMeasure(PerformanceKPIEvents.DealTime);
        public void StartMeasureDealTicket() => StartMeasure(PerformanceKPIEvents.DealTicket);
        public void StartMeasureChart() => StartMeasure(PerformanceKPIEvents.Chart);
        public void StartMeasureMarketSearch() => StartMeasure(PerformanceKPIEvents.MarketSearch);

        public void CancelMeasureLogin() => CancelMeasure(PerformanceKPIEvents.Login);
        public void CancelMeasureChart() => CancelMeasure(PerformanceKPIEvents.Chart);
        public void CancelMeasureMarketSearch() => CancelMeasure(PerformanceKPIEvents.MarketSearch);
        public void CancelMeasureDealTicket() => CancelMeasure(PerformanceKPIEvents.DealTicket);
        public void CancelMeasureDealTime() => CancelMeasure(PerformanceKPIEvents.DealTime);

        public void EndMeasureLogin() => EndMeasure(PerformanceKPIEvents.Login);
        public void EndMeasureDealTime() => EndMeasure(PerformanceKPIEvents.DealTime);
        public void EndMeasureDealTicket() => EndMeasure(PerformanceKPIEvents.DealTicket);
        public void EndMeasureChart() => EndMeasure(PerformanceKPIEvents.Chart);
        public void EndMeasureMarketSearch() => EndMeasure(PerformanceKPIEvents.MarketSearch);

        public void CancelAllMeasurements()
        {
            _startedMetrics.Clear();
            _completedMetrics.Clear();
        }
        #region Private methods

        private void StartMeasure(string eventName)
        {
            var fullEventName = PerformanceKPIConstants.XamPrefix + eventName;
            if (_startedMetrics.Any(i => i.Key.EventName == fullEventName))
            {
                foreach (var duplicate in _startedMetrics.Where(i => i.Key.EventName == fullEventName).ToArray())
                {
                    _startedMetrics.TryRemove(duplicate.Key, out var _);
                }
            }
            var startTime = DateTime.UtcNow;

            var performanceEntry = new PerformanceEntry()
            {
                EventName = fullEventName,
                StartTime = startTime,
            };

            _startedMetrics.TryAdd(performanceEntry, false);
        }

        private void CancelMeasure(string eventName)
        {
            var fullEventName = PerformanceKPIConstants.XamPrefix + eventName;

            foreach (var metric in _startedMetrics.Where(i => i.Key.EventName.StartsWith(fullEventName)).ToArray())
            {
                _startedMetrics.TryRemove(metric.Key, out var _);
            }
        }

        private void EndMeasure(string eventName)
        {
            var metric = _startedMetrics.Keys.FirstOrDefault(i => i.EventName.Contains(eventName));
            if (metric == null)
            {
                #if DEBUG
                    GlobalTaskQueue
                    .ExecuteOnMainThread(() => DevSettingsPopup.Popup.DisplayWarning($"Perf test Synch issue: Metric has ended but has not yet been started: '{eventName}'"));
                #endif
                        return;
            }

            StartTimer();

            metric.EndTime = DateTime.UtcNow;

            _startedMetrics.TryRemove(metric, out var _);
            _completedMetrics.TryAdd(metric, true);
        }

        private void TrySendStatisticsAfterExpiration()
        {
            if (!_completedMetrics.Any())
            {
                StopTimer();
                return;
            }

            var performanceMetricsToSend = _completedMetrics.ToArray();

            foreach (var sent in performanceMetricsToSend)
            {
                _completedMetrics.TryRemove(sent.Key, out var _);
            }

            var metrics = performanceMetricsToSend.Select(i =>
            {
                var eventName = i.Key.EventName;
                return new ApiStatisticsPerformanceDTO
                {
                    WebDeviceOS = BuildTelemetyData(),
                    XamarinOS = _deviceInfoService.GetOsVersion(),
                    BuildNumber = _deviceInfoService.GetAppVersion(),
                    Eid = _configService.Eid,
                    CorrelationId = Guid.NewGuid().ToString(),
                    MetricUnit = PerformanceKPIConstants.MetricUnitMilliseconds,
                    MetricTimestamp = i.Key.StartTime,
                    MetricType = eventName,
                    MetricExecutionTime = (int?)(i.Key.EndTime - i.Key.StartTime)?.TotalMilliseconds ?? 0
                };
            }).ToArray();


            _performanceKpiEndpoint.SendMultipleStatisticsPerformanceDataJT(metrics);

            foreach (ApiStatisticsPerformanceDTO entry in metrics)
            {
                WriteDebugInfo(entry);
            }
            return;
        }


        private void StartTimer()
        {
            lock (_timerLock)
            {
                if (_timerWrapper == null)
                {
                    _timerWrapper = _timerWrapperFactory.CreateRepeatTimer(_timeSpanProvider.FromSeconds(10));
                    _timerWrapper.Elapsed += TimerElapsed;
                }
                _timerWrapper.Enabled = true;
            }
        }

        private void StopTimer()
        {
            lock (_timerLock)
            {
                if (_timerWrapper != null)
                {
                    _timerWrapper.Enabled = false;
                    _timerWrapper.Elapsed -= TimerElapsed;
                    _timerWrapper = null;
                }
            }
        }

        private void TimerElapsed(object sender, System.Timers.ElapsedEventArgs e) => TrySendStatisticsAfterExpiration();
        #endregion Private methods

        #region Debug Info methods

        private void WriteDebugInfo(ApiStatisticsPerformanceDTO entry)
        {
            #if DEBUG
            GlobalTaskQueue.ExecuteOnMainThread(() => DevSettingsPopup.Popup.DisplayInfo(
                $"Perf test Event '{entry.MetricType}' completed in {entry.MetricExecutionTime} ms"));
#endif
        }
        #endregion

        private static class PerformanceKPIEvents
        {
            public const string Login = "Login";
            public const string LoginFingerprint = "Login-Fingerprint";
            public const string LoginFace = "Login-Face";
            public const string DealTime = "DealTime";
            public const string DealTicket = "DealTicket";
            public const string Chart = "Chart";
            public const string MarketSearch = "MarketSearch";
        }
    }
}
