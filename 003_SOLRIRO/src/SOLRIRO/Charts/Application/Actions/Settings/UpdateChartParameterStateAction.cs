/*
 * Copies the chart type, price type and time frame currently held by the local storage service
 * into the chart parameter state service, saving them in that order. None of the save calls is
 * awaited, so the returned task is already complete once the three calls return.
 */
using System.Threading;
using System.Threading.Tasks;

using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.ChartSettings.Interfaces;

using SOLRIRO.Charts.Application.Services.Interfaces;

namespace SOLRIRO.Charts.Application.Actions.Settings;

public class UpdateChartParameterStateAction : GuardedAction, IUpdateChartParameterStateAction
{
    private readonly IChartParameterStateService _chartTypeStateService;
    private readonly ILocalStorageService _localStorageService;

    public UpdateChartParameterStateAction(IChartParameterStateService chartTypeStateService, ILocalStorageService localStorageService)
    {
        _localStorageService = localStorageService;
        _chartTypeStateService = chartTypeStateService;
    }

    protected override Task Execute(CancellationToken cancellationToken = default)
    {
        _chartTypeStateService.SaveChartTypeInSettings(_localStorageService.ChartTypeSetting);
        _chartTypeStateService.SavePriceTypeInSettings(_localStorageService.PriceTypeSetting);
        _chartTypeStateService.SaveTimeFrameInSettings(_localStorageService.TimeFrameSetting);
        
        return Task.CompletedTask;
    }
}
