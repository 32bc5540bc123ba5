/*
 * Read-only view of a trade close request, implemented by CloseChartTradeParam.
 */
using FenvaRex.Mobile.Core.Enums.Chart;

namespace FenvaRex.Mobile.Core.Actions.Charts.Closing.Parameters.Interfaces
{
    public interface ICloseChartTradeParam
    {
        int TradeId { get; }
        bool ShouldNavigateBackOnSuccess { get; }
        CloseChartOrderSource Source { get; }
    }
}
