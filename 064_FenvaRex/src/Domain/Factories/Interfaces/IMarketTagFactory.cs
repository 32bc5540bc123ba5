/*
 * Builds a market tag with an id, a name, an optional weighting and child tags, so tags can form a
 * tree.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Factories.Interfaces
{
    public interface IMarketTagFactory
    {
        IMarketTag Create(int marketTagId, string name, int? weighting, IList<IMarketTag> children);
    }
}
