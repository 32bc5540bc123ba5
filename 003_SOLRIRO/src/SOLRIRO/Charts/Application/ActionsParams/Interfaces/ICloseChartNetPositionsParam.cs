/*
 * Carries the groups of chart positions to close together and the source of the close request.
 */
using SOLRIRO.Charts.Contracts.Models;
using FenvaRex.Mobile.Core.Enums.Chart;

namespace SOLRIRO.Charts.Application.ActionsParams.Interfaces
{
    public interface ICloseChartNetPositionsParam
    {
        IEnumerable<ChartPositions> ChartPositions { get; }
        CloseChartOrderSource Source { get; }
    }
}
