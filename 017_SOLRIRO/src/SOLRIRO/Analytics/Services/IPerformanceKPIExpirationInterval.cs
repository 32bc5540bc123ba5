/*
 * Supplies how long completed KPI measurements wait before a timed send.
 */
using System;

namespace SOLRIRO.Analytics.Services
{
    public interface IPerformanceKPIExpirationInterval
    {
        TimeSpan Value { get; }
    }
}
