/*
 * Two factories over the same input list: one returns a single aggregate, the other returns a list
 * of aggregates.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;

namespace FenvaRex.Domain.Factories.Interfaces
{
    public interface IPositionsAggregateFactory
    {
        IPositionsAggregate Create(IList<IPosition> positions);
    }

    public interface IPositionsAggregatesFactory
    {
        IList<IPositionsAggregate> Create(IList<IPosition> positions);
    }
}
