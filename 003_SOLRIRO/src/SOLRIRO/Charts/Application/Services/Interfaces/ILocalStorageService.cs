/*
 * Keeps the chosen price type, chart type and time frame as stored settings that can be read and
 * written.
 */
using SOLRIRO.Charts.Application.Enums;
using FenvaRex.Domain.Enums.Chart;

namespace SOLRIRO.Charts.Application.Services.Interfaces
{
    public interface ILocalStorageService
    {
        PriceType PriceTypeSetting { get; set; }
        ChartType ChartTypeSetting { get; set; }
        TimeFrame TimeFrameSetting { get; set; }
    }

}
