/*
 * Supplies a fixed interval of one minute as the chart settings update interval.
 */
using System;
using SOLRIRO.Charts.Application.Services.Interfaces;

namespace SOLRIRO.Charts.Application.Services
{
    public class TimeSpanChartSettingsUpdateInterval : ITimeSpanChartSettingsUpdateInterval
    {
        public TimeSpan Value { get; } = TimeSpan.FromMinutes(1);
    }
}
