/*
 * Describes a request to close one group of chart positions, with whether to navigate back on
 * success and the request's source.
 */
using SOLRIRO.Charts.Contracts.Models;
using FenvaRex.Mobile.Core.Enums.Chart;

namespace SOLRIRO.Charts.Application.ActionsParams.Interfaces
{
    public interface ICloseChartPositionParam
    {
        ChartPositions ChartPositions { get; }
        bool ShouldNavigateBackOnSuccess { get; }
        CloseChartOrderSource Source { get; }
    }
}
