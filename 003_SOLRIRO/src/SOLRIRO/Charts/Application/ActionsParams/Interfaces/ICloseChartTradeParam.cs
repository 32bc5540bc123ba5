/*
 * Describes a request to close one trade by its integer id, with navigation and source values.
 */
using FenvaRex.Mobile.Core.Enums.Chart;

namespace SOLRIRO.Charts.Application.ActionsParams.Interfaces
{
    public interface ICloseChartTradeParam
    {
        int TradeId { get; }
        bool ShouldNavigateBackOnSuccess { get; }
        CloseChartOrderSource Source { get; }
    }
}
