/*
 * Wraps MarketTag construction; the children list is handed to the constructor as given, so the
 * caller builds the tag tree.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Factories
{
    public class MarketTagFactory : IMarketTagFactory
    {
        public IMarketTag Create(int marketTagId, string name, int? weighting, IList<IMarketTag> children)
        {
            return new MarketTag(marketTagId, name, weighting, children);
        }
    }
}
