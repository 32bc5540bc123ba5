/*
 * Immutable record of one market's chart layout: the market id, the serialized chart definition
 * and, when it came from saved preferences, the time it was saved.
 */
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using System;

namespace FenvaRex.Mobile.Core.Models.Chart
{
    public class ChartLayoutSettings : IChartLayoutSettings
    {
        private readonly int _marketId;
        private readonly string _settings;
        private readonly DateTime? _saveChartSettingsTimestamp;

        /// <summary>
        /// The timestamp defaults to null, which is what the built-in default layout uses.
        /// </summary>
        public ChartLayoutSettings(int marketId, string settings, DateTime? saveChartSettingsTimestamp = null)
        {
            _marketId = marketId;
            _settings = settings;
            _saveChartSettingsTimestamp = saveChartSettingsTimestamp;
        }

        public int MarketId => _marketId;
        public string Settings => _settings;
        public DateTime? SaveChartSettingsTimestamp => _saveChartSettingsTimestamp;
    }
}
