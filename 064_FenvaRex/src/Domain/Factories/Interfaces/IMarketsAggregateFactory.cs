/*
 * Creates a markets aggregate either with no arguments or from a given list of markets.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;

namespace FenvaRex.Domain.Factories.Interfaces
{
    public interface IMarketsAggregateFactory
    {
        IMarketsAggregate Create();

        IMarketsAggregate Create(IList<IMarket> markets);
    }
}
