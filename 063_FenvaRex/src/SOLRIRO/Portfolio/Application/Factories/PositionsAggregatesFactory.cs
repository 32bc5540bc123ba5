/*
 * Splits a flat list of positions into one aggregate per market. Each group is delegated to the
 * single-aggregate factory, and the market with the most recently created position comes first.
 */
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;

namespace SOLRIRO.Portfolio.Application.Factories
{
    public class PositionsAggregatesFactory : IPositionsAggregatesFactory
    {
        private readonly IPositionsAggregateFactory _positionsAggregateFactory;

        public PositionsAggregatesFactory(IPositionsAggregateFactory positionsAggregateFactory)
        {
            _positionsAggregateFactory = positionsAggregateFactory;
        }

        /// <summary>
        /// Null input is treated as an empty list. Groups sort by their newest CreatedAt, so market
        /// A with positions at t=1 and t=3 comes before market B with a position at t=2.
        /// </summary>
        public IList<IPositionsAggregate> Create(IList<IPosition> positions) =>
            (positions ?? new List<IPosition>())
            .GroupBy(p => p.Market.Id)
            .OrderByDescending(g => g.Max(p => p.CreatedAt))
            .Select(g => _positionsAggregateFactory.Create(g.ToList()))
            .ToList();
    }
}
