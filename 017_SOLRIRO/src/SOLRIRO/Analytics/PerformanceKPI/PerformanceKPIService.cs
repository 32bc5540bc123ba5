/*
 * Times user-facing operations and reports the durations in batches. Start records a start time
 * for a platform-prefixed event name, Cancel discards it, and End stamps the end time and moves
 * the entry from the started set to the completed set. Each End starts a send timer if none is
 * running. It also sends immediately once ten completed entries have piled up. A send snapshots
 * and clears the completed set under a lock, turns timed entries into millisecond DTOs, and either
 * posts them or hands them to WriteDebugInfo, depending on configuration.
 */
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Services.Device.Interfaces;
using SOLRIRO.FenvaRex.Common.Providers;
using SOLRIRO.FenvaRex.Endpoints.PerformanceKPI;
using SOLRIRO.FenvaRex.Endpoints.PerformanceKPI.DTO;
using FenvaRex.Mobile.Core.Services.PerformanceKPI.Interfaces;
using SOLRIRO.Analytics.Services;
using SOLRIRO.Shared.Abstractions.Timers;
using FenvaRex.Mobile.Core.Services.Interfaces;
using System.Collections.Generic;

namespace SOLRIRO.Analytics.PerformanceKPI
{
    public class PerformanceKPIService : IPerformanceKPIService
    {
        /// <summary>
        /// Batch size that triggers an immediate send: TrySendStatistics returns while fewer than
        /// this many entries are completed.
        /// </summary>
        private const int MaxEntriesCount = 10;
        private readonly IDeviceInfoService _deviceInfoService;
        private readonly IPerformanceKPIEndpoint _performanceKpiEndpoint;
        private readonly IPerformanceKPIExpirationInterval _performanceKpiExpirationInterval;
        private readonly IConfigService _configService;
        private readonly ITimerWrapperFactory _timerWrapperFactory;
        private ITimerWrapper _timerWrapper;

        /// <summary>
        /// Measurements in flight. Only the keys matter; the bool values are never read. Entries
        /// are found by a linear scan on EventName, and StartMeasure reuses a matching entry
        /// instead of adding a second one.
        /// </summary>
        private readonly ConcurrentDictionary<PerformanceEntry, bool> _startedMetrics =
            new ConcurrentDictionary<PerformanceEntry, bool>();

        /// <summary>
        /// Finished measurements waiting to be sent. Each entry is its own instance, because a
        /// finished entry leaves _startedMetrics and a later start creates a new one. So several
        /// entries with the same event name can wait here together.
        /// </summary>
        private readonly ConcurrentDictionary<PerformanceEntry, bool> _completedMetrics =
            new ConcurrentDictionary<PerformanceEntry, bool>();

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

        public PerformanceKPIService(
            IConfigService configService,
            IDeviceInfoService deviceInfoService,
            IPerformanceKPIEndpoint performanceKpiEndpoint,
            IPerformanceKPIExpirationInterval performanceKpiExpirationInterval,
            ITimerWrapperFactory timerWrapperFactory)
        {
            _configService = configService;
            _deviceInfoService = deviceInfoService;
            _performanceKpiEndpoint = performanceKpiEndpoint;
            _performanceKpiExpirationInterval = performanceKpiExpirationInterval;
            _timerWrapperFactory = timerWrapperFactory;
        }

        public void StartMeasureLogin()
        {
            StartMeasure(PerformanceKPIEvents.Login);
        }

        public void StartMeasureLoginFingerprint()
        {
            StartMeasure(PerformanceKPIEvents.LoginFingerprint);
        }

        public void StartMeasureLoginFace()
        {
            StartMeasure(PerformanceKPIEvents.LoginFace);
        }

        public void StartMeasureDealTime()
        {
            StartMeasure(PerformanceKPIEvents.DealTime);
        }

        public void StartMeasureDealTicket()
        {
            StartMeasure(PerformanceKPIEvents.DealTicket);
        }

        public void StartMeasureChart()
        {
            StartMeasure(PerformanceKPIEvents.Chart);
        }

        public void StartMeasureMarketSearch()
        {
            StartMeasure(PerformanceKPIEvents.MarketSearch);
        }

        public void CancelMeasureLogin()
        {
            // All three login variants are cancelled together; CancelMeasure skips any that were
            // never started.
            CancelMeasure(PerformanceKPIEvents.Login);
            CancelMeasure(PerformanceKPIEvents.LoginFace);
            CancelMeasure(PerformanceKPIEvents.LoginFingerprint);
        }

        public void CancelMeasureChart()
        {
            CancelMeasure(PerformanceKPIEvents.Chart);
        }

        public void CancelMeasureMarketSearch()
        {
            CancelMeasure(PerformanceKPIEvents.MarketSearch);
        }

        public void CancelMeasureDealTicket()
        {
            CancelMeasure(PerformanceKPIEvents.DealTicket);
        }

        public void CancelMeasureDealTime()
        {
            CancelMeasure(PerformanceKPIEvents.DealTime);
        }

        public void EndMeasureLogin()
        {
            // Ends every login variant that was started. Each one that ends becomes its own
            // completed entry with its own duration.
            EndMeasure(PerformanceKPIEvents.Login);
            EndMeasure(PerformanceKPIEvents.LoginFace);
            EndMeasure(PerformanceKPIEvents.LoginFingerprint);
        }

        public void EndMeasureDealTime()
        {
            EndMeasure(PerformanceKPIEvents.DealTime);
        }

        public void EndMeasureDealTicket()
        {
            EndMeasure(PerformanceKPIEvents.DealTicket);
        }

        public void EndMeasureChart()
        {
            EndMeasure(PerformanceKPIEvents.Chart);
        }

        public void EndMeasureMarketSearch()
        {
            EndMeasure(PerformanceKPIEvents.MarketSearch);
        }

        public void CancelAllMeasurements()
        {
            CancelMeasureChart();
            CancelMeasureMarketSearch();
            CancelMeasureLogin();
            CancelMeasureDealTicket();
            CancelMeasureDealTime();
            _startedMetrics.Clear();
        }

        private string GetFullEventName(string eventName)
        {
            // Prefixes the event with the device platform. For example, a Platform that renders as
            // iOS and the event Chart give XAMiOS-Chart, which is also the key used for lookups.
            return $"XAM{_deviceInfoService.Platform}-{eventName}";
        }

        private void StartMeasure(string eventName)
        {
            var fullEventName = GetFullEventName(eventName);
            
            // Calling start again before end reuses this entry and overwrites its StartTime, so
            // the duration counts from the latest start.
            var existingEntry = _startedMetrics.Keys.FirstOrDefault(s => s.EventName == fullEventName);
            
            if (existingEntry == null)
            {
                existingEntry = new PerformanceEntry { EventName = fullEventName };
                _startedMetrics.TryAdd(existingEntry, false);
            }
            
            existingEntry.StartTime = DateTimeProvider.Now;
        }
        
        private void CancelMeasure(string eventName)
        {
            var entryToRemove = _startedMetrics.Keys.FirstOrDefault(x => x.EventName == GetFullEventName(eventName));
            // Cancelling an event that is not running is a no-op.
            if (entryToRemove == null) return;
            _startedMetrics.TryRemove(entryToRemove, out _);
        }

        private void EndMeasure(string eventName)
        {
            var startedEntry = _startedMetrics.Keys.FirstOrDefault(x => x.EventName == GetFullEventName(eventName));
            if (startedEntry == null) return;

            // The entry leaves _startedMetrics here, so a following StartMeasure creates a fresh
            // entry and leaves this completed one unchanged.
            startedEntry.EndTime = DateTimeProvider.Now;
            _startedMetrics.TryRemove(startedEntry, out _);
            // Takes the same lock as SendStatistics, so an add cannot fall between its snapshot
            // and its Clear and be lost.
            lock (_completedMetrics)
            {
                _completedMetrics.TryAdd(startedEntry, true);
            }
            // The timer covers completions that never reach the batch size; the call below sends
            // right away once the batch size is reached.
            TrySendStatisticsAfterExpiration();
            TrySendStatistics().FireAndForget();
        }

        private async Task TrySendStatistics()
        {
            // For example, with 9 entries the method returns; the 10th EndMeasure triggers a send.
            if (_completedMetrics.Count < MaxEntriesCount)
            {
                return;
            }

            await SendStatistics();
        }

        private async Task SendStatistics()
        {
            List<ApiStatisticsPerformanceDTO> performanceEntries;
            // Building the DTOs and clearing happen under one lock. Entries added afterwards go
            // into the next batch.
            lock (_completedMetrics)
            {
                performanceEntries = CreateApiStatisticsPerformanceEntries();
                _completedMetrics.Clear();
            }

            var performanceRequest = new ApiStatisticsPerformanceRequestDTO
            {
                ProfileEntry = performanceEntries
            };

            // When metrics are disabled, the batch is still cleared but goes to WriteDebugInfo
            // instead of the endpoint.
            if (_configService.PerformanceMetricsEnabled)
            {
                // Passes the default cancellation token, so the post cannot be cancelled from
                // here.
                await _performanceKpiEndpoint.PostStatisticsPerformance(performanceRequest, default);
            }
            else
            {
                foreach (var entry in performanceEntries)
                {
                    WriteDebugInfo(entry);
                }
            }

        }

        private void TrySendStatisticsAfterExpiration()
        {
            StartTimer();
        }

        private void StartTimer()
        {
            // Only one timer exists at a time. Further completions do not restart it, so expiry
            // counts from the completion that created it, even if a batch-size send happens
            // meanwhile.
            if (_timerWrapper != null)
            {
                return;
            }

            var expirationInterval = _performanceKpiExpirationInterval.Value;
            // The interval is converted to milliseconds for the factory; 30 seconds becomes 30000.
            _timerWrapper = _timerWrapperFactory.Create(expirationInterval.TotalMilliseconds);
            _timerWrapper.Elapsed += TimerElapsed;
            _timerWrapper.Start();
        }

        private void StopTimer()
        {
            if (_timerWrapper != null)
            {
                // Detaches the handler before stopping and disposing, then clears the field so the
                // next StartTimer builds a new timer.
                _timerWrapper.Elapsed -= TimerElapsed;
            }
            _timerWrapper?.Stop();
            _timerWrapper?.Dispose();
            _timerWrapper = null;
        }

        /// <summary>
        /// On expiry, sends whatever has completed, even an empty list. It then tears the timer
        /// down, so the next EndMeasure starts a new countdown.
        /// </summary>
        private void TimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            SendStatistics().FireAndForget();
            StopTimer();
        }

        private List<ApiStatisticsPerformanceDTO> CreateApiStatisticsPerformanceEntries()
        {
            var performanceEntries = new List<ApiStatisticsPerformanceDTO>();

            // Entries are reported in start order. Any entry missing a StartTime or EndTime is
            // skipped, but the Clear in SendStatistics still drops it.
            foreach (var metric in _completedMetrics.Keys.OrderBy(x => x.StartTime))
            {
                int interval;
                if (metric.StartTime.HasValue)
                {
                    if (metric.EndTime.HasValue)
                    {
                        // Fractional milliseconds are cut off by the cast. For example, a start at
                        // 10:00:00.000 and an end at 10:00:01.2508 give 1250, sent as the string
                        // "1250".
                        interval = (int)(metric.EndTime.Value - metric.StartTime.Value).TotalMilliseconds;

                        performanceEntries.Add(
                            new ApiStatisticsPerformanceDTO
                            {
                                TimeStampUTC = DateTimeProvider.UtcNow,
                                MetricName = metric.EventName,
                                MetricUnit = "millisecond",
                                MetricValue = interval.ToString()
                            });
                    }
                }
            }

            return performanceEntries;
        }

        private void WriteDebugInfo(ApiStatisticsPerformanceDTO entry)
        {
        }
    }
}
