/*
 * Persists the chart's selected price type, time frame and chart type to local storage, one key
 * per setting taken from ChartConstants. Each method converts its enum to the underlying integer
 * and stores that number as a string.
 */
using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Common;
using FenvaRex.Domain.Enums.Chart;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using Newtonsoft.Json.Linq;

namespace FenvaRex.Mobile.Core.Services.Charts
{
    [SingleInstanceIoCRegistration]
    public class ChartParameterStateService : IChartParameterStateService
    {
        private readonly ILocalStorageService _localStorageService;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChartParameterStateService(ILocalStorageService localStorageService)
        {
            _localStorageService = localStorageService;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SavePriceTypeInSettings(PriceType priceType)
        {
            // The enum is written as its numeric value, not its name, so a member whose value is 2
            // is stored as "2" and any reader must parse an integer and cast it back to the enum.
            _localStorageService.SaveSettingToLocalStorageAsync(ChartConstants.ChartPriceTypeKey, ((int)priceType).ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveTimeFrameInSettings(TimeFrame timeFrame)
        {
            _localStorageService.SaveSettingToLocalStorageAsync(ChartConstants.ChartTimeFrameKey, ((int) timeFrame).ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveChartTypeInSettings(ChartType chartType)
        {
            _localStorageService.SaveSettingToLocalStorageAsync(ChartConstants.ChartTypeKey, ((int) chartType).ToString());
        }
    }
}
