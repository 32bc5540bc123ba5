/*
 * Read-only view of a net-position close request, implemented by CloseChartNetPositionsParam. With
 * getters only, consumers cannot alter the request after it is built.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.PresentationObjects.Market;
using FenvaRex.Mobile.Core.PresentationObjects.Trades.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Charts.Closing.Parameters.Interfaces
{
    public interface ICloseChartNetPositionsParam
    {
        IEnumerable<IPositionsAggregate> PositionsAggregates { get; }
        CloseChartOrderSource Source { get; }
        IMarketPO MarketPO { get; }
        decimal QuantityToClose { get; }
    }
}
