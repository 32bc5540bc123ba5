/*
 * Immutable record of one market's chart layout settings text and, optionally, when those settings
 * were saved; the timestamp is null unless a caller provides it.
 */
using System;
using SOLRIRO.Charts.Application.Models.Interfaces;

namespace SOLRIRO.Charts.Application.Models
{
    public class ChartLayoutSettings : IChartLayoutSettings
    {
        public ChartLayoutSettings(
            int marketId,
            string settings,
            DateTime? saveChartSettingsTimestamp = null)
        {
            MarketId = marketId;
            Settings = settings;
            SaveChartSettingsTimestamp = saveChartSettingsTimestamp;
        }

        public int MarketId { get; }
        public string Settings { get; }
        public DateTime? SaveChartSettingsTimestamp { get; }
    }
}
