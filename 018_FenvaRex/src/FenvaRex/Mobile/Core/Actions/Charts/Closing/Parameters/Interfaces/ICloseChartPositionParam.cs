/*
 * Read-only view of a position-aggregate close request, implemented by CloseChartPositionParam.
 */
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Mobile.Core.Enums.Chart;

namespace FenvaRex.Mobile.Core.Actions.Charts.Closing.Parameters.Interfaces
{
    public interface ICloseChartPositionParam
    {
        IPositionsAggregate PositionsAggregate { get; }
        bool ShouldNavigateBackOnSuccess { get; }
        CloseChartOrderSource Source { get; }
    }
}
