/*
 * Wraps a list of positions in a PositionsAggregate, passing along the market of the first
 * position and the positions ordered newest first.
 */
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Aggregates;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using SOLRIRO.Shared.Abstractions.Factories;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Domain.Factories
{
    [SingleInstanceIoCRegistration]
    public class PositionsAggregateFactory : IPositionsAggregateFactory
    {
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;

        public PositionsAggregateFactory(IFormattedDecimalFactory formattedDecimalFactory)
        {
            _formattedDecimalFactory = formattedDecimalFactory;
        }
        
        public IPositionsAggregate Create(IList<IPosition> positions)
        {
            // The market is read before sorting, so it comes from the first position in input
            // order, not the newest. A null or empty list yields a null market, and a null list
            // stays null.
            var firstPosition = positions?.FirstOrDefault();
            var market = firstPosition?.Market;

            positions = positions?.OrderByDescending(x => x.CreatedAt).ToList();

            return new PositionsAggregate(_formattedDecimalFactory, market, positions);
        }
    }
}
