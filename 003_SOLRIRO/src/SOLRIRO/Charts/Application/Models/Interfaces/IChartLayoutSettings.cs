/*
 * Holds a market's saved chart layout as a string, with an optional save time.
 */
namespace SOLRIRO.Charts.Application.Models.Interfaces
{
    public interface IChartLayoutSettings
    {
        int MarketId { get; }
        string Settings { get; }
        DateTime? SaveChartSettingsTimestamp { get; }
    }
}
