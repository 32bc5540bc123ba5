/*
 * Immutable parameter object for closing net positions from a chart. It carries the position
 * aggregates, the request source, the market and the quantity to close. Unlike the single-order,
 * position and trade parameters, it stores its arguments as given, with no null checks.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Mobile.Core.Actions.Charts.Closing.Parameters.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.PresentationObjects.Market;

namespace FenvaRex.Mobile.Core.Actions.Charts.Closing.Parameters
{
    public class CloseChartNetPositionsParam : ICloseChartNetPositionsParam
    {
        private readonly IEnumerable<IPositionsAggregate> _positionsAggregates;
        private readonly CloseChartOrderSource _source;
        private readonly IMarketPO _marketPO;
        /// <summary>
        /// Passed through unchanged: zero, negative or over-large quantities are not checked here
        /// and reach the consumer as given.
        /// </summary>
        private readonly decimal _quantityToClose;

        public CloseChartNetPositionsParam(IEnumerable<IPositionsAggregate> positionsAggregates,
            CloseChartOrderSource source,
            IMarketPO marketPO,
            decimal quantityToClose)
        {
            _positionsAggregates = positionsAggregates;
            _source = source;
            _marketPO = marketPO;
            _quantityToClose = quantityToClose;
        }

        /// <summary>
        /// The same sequence reference is returned each time, so a lazily evaluated sequence runs
        /// again on every enumeration.
        /// </summary>
        public IEnumerable<IPositionsAggregate> PositionsAggregates => _positionsAggregates;
        public CloseChartOrderSource Source => _source;
        public IMarketPO MarketPO => _marketPO;
        public decimal QuantityToClose => _quantityToClose;
    }
}
