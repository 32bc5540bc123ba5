/*
 * Saved chart settings text for one market, with an optional timestamp of when it was saved.
 */
using System;

namespace FenvaRex.Mobile.Core.Models.Chart.Interfaces
{
    public interface IChartLayoutSettings
    {
        /// <summary>
        /// Market ID
        /// </summary>
        public int MarketId { get; }
        public string Settings { get; }
        public DateTime? SaveChartSettingsTimestamp { get; }
    }
}
