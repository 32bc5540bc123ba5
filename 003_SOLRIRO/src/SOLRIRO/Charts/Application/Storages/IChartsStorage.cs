/*
 * Describes read-write chart settings: flags for showing positions, net positions and orders on
 * full-screen and on simple charts, a flag for whether a default chart type was set, chart type,
 * time frame and price type each with a separate cash-equity value, and chart preferences held as
 * one string.
 */
using FenvaRex.Domain.Enums.Chart;
using SOLRIRO.Charts.Application.Enums;

namespace SOLRIRO.Charts.Application.Storages
{
    public interface IChartsStorage
    {
        bool FullScreenChartShowPositions { get; set; }
        bool FullScreenChartShowNetPositions { get; set; }
        bool FullScreenChartShowOrders { get; set; }
        bool SimpleChartShowPositions { get; set; }
        bool SimpleChartShowNetPositions { get; set; }
        bool SimpleChartShowOrders { get; set; }
        bool DefaultChartTypeSet { get; set; }
        ChartType ChartType { get; set; }
        ChartType CashEquityChartType { get; set; }
        string ChartPreferences { get; set; }
        TimeFrame TimeFrame { get; set; }
        TimeFrame CashEquityTimeFrame { get; set; }
        PriceType PriceType { get; set; }
        PriceType CashEquityPriceType { get; set; }
    }
}
