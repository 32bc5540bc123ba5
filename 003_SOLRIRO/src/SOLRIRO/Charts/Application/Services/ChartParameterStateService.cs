/*
 * Writes the chart price type, time frame and chart type choices into the matching local storage
 * properties. The options screens use this one shared service to persist a selection. Each method
 * is a single property assignment, with no validation and no read-back.
 */
using SOLRIRO.Charts.Application.Enums;
using SOLRIRO.Charts.Application.Services.Interfaces;
using SOLRIRO.FenvaRex.Common;
using FenvaRex.Domain.Enums.Chart;

namespace SOLRIRO.Charts.Application.Services;

[SingleInstanceIoCRegistration(false)]
public class ChartParameterStateService : IChartParameterStateService
{
    private readonly ILocalStorageService _localStorageService;

    public ChartParameterStateService(ILocalStorageService localStorageService)
    {
        _localStorageService = localStorageService;
    }

    public void SavePriceTypeInSettings(PriceType priceType)
    {
        _localStorageService.PriceTypeSetting = priceType;
    }

    public void SaveTimeFrameInSettings(TimeFrame timeFrame)
    {
        _localStorageService.TimeFrameSetting = timeFrame;
    }

    public void SaveChartTypeInSettings(ChartType chartType)
    {
        _localStorageService.ChartTypeSetting = chartType;
    }
}
