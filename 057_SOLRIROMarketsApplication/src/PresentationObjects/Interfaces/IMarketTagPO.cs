/*
 * Tree node of market tags: an id, a name, an optional weighting, a settable tile visibility flag
 * and child tags of the same type.
 */
using System.Collections.Generic;

namespace SOLRIRO.Markets.Application.PresentationObjects.Interfaces;

public interface IMarketTagPO
{
    int MarketTagId { get; }
    string Name { get; }
    int? Weighting { get; }
    bool IsTileVisible { get; set; }
    IList<IMarketTagPO> Children { get; }
}
