/*
 * Immutable tag node that forms a tree through Children. A null children list is replaced by an
 * empty one, so traversals can iterate without a null check.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    public class MarketTag : IMarketTag
    {
        public MarketTag(int marketTagId, string name, int? weighting, IList<IMarketTag> children)
        {
            MarketTagId = marketTagId;
            Name = name;
            Weighting = weighting;
            Children = children ?? new List<IMarketTag>();
        }

        public int MarketTagId { get; }
        public string Name { get; }
        public int? Weighting { get; }
        public IList<IMarketTag> Children { get; }
    }
}
