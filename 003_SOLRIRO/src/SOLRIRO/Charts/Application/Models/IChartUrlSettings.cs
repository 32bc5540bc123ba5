/*
 * Lists the values a chart URL is built from: time frame, locale, chart type, price type and
 * several flags carried as strings.
 */
using SOLRIRO.Charts.Application.Enums;
using FenvaRex.Domain.Enums.Chart;


namespace SOLRIRO.Charts.Application.Models
{
    public interface IChartUrlSettings
    {
        TimeFrame TimeFrame { get; }
        string Locale { get; }
        string ShowCloseTradeButton { get; }
        string HideMarketName { get; }
        ChartType ChartType { get; }
        PriceType PriceType { get; }
        string ClosesTradesFifo { get; }
    }
}
