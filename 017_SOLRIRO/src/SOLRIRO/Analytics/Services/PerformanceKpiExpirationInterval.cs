/*
 * Fixed thirty-second wait before a timed KPI send.
 */
using System;

namespace SOLRIRO.Analytics.Services
{
    internal class PerformanceKpiExpirationInterval : IPerformanceKPIExpirationInterval
    {
        public TimeSpan Value { get; } = TimeSpan.FromSeconds(30);
    }
}
