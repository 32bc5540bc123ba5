/*
 * Creates MarketsAggregate instances that are either empty or wrap a supplied market list.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Aggregates;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;

namespace FenvaRex.Domain.Factories
{
    public class MarketsAggregateFactory : IMarketsAggregateFactory
    {
        /// <summary>
        /// A fresh list per call, so empty aggregates never share storage.
        /// </summary>
        public IMarketsAggregate Create()
        {
            return new MarketsAggregate(new List<IMarket>());
        }

        /// <summary>
        /// The MarketsAggregate constructor turns a null list into an empty one.
        /// </summary>
        public IMarketsAggregate Create(IList<IMarket> markets)
        {
            return new MarketsAggregate(markets);
        }
    }
}
