/*
 * A named, optionally weighted tag with child tags, forming a tree.
 */
using System.Collections.Generic;

namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IMarketTag
    {
        int MarketTagId { get; }

        string Name { get; }

        int? Weighting { get; }

        IList<IMarketTag> Children { get; }
    }
}
