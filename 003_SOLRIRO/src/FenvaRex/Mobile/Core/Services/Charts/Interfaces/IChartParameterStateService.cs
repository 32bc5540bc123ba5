/*
 * Saves single chart parameters (price type, time frame and chart type) into settings, with one
 * method for each.
 */
using FenvaRex.Domain.Enums.Chart;

namespace FenvaRex.Mobile.Core.Services.Charts.Interfaces
{
    public interface IChartParameterStateService
    {
        void SavePriceTypeInSettings(PriceType priceType);
        void SaveTimeFrameInSettings(TimeFrame timeFrame);
        void SaveChartTypeInSettings(ChartType chartType);
    }
}
