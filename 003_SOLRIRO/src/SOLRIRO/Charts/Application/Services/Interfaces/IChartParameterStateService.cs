/*
 * Saves the chosen price type, time frame and chart type in the settings, with one method for each
 * value.
 */
using SOLRIRO.Charts.Application.Enums;
using FenvaRex.Domain.Enums.Chart;

namespace SOLRIRO.Charts.Application.Services.Interfaces
{
    public interface IChartParameterStateService
    {
        void SavePriceTypeInSettings(PriceType priceType);
        void SaveTimeFrameInSettings(TimeFrame timeFrame);
        void SaveChartTypeInSettings(ChartType chartType);
    }
}
