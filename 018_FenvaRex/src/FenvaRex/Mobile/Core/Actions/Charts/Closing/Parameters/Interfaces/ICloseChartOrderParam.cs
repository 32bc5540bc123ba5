/*
 * Read-only view of a single-order close request, implemented by CloseChartOrderParam.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;

namespace FenvaRex.Mobile.Core.Actions.Charts.Closing.Parameters.Interfaces
{
    public interface ICloseChartOrderParam
    {
        IOrder Order { get; }
        string CloseOrderMessage { get; }
        bool ShouldNavigateBackOnSuccess { get; }
        CloseChartOrderSource Source { get; }
    }
}
