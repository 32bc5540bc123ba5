/*
 * Exposes a settable map from string keys to lists of last searched market ids.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Values;

namespace SOLRIRO.Markets.Application.Storage;

public interface IMarketsStorage
{
    Dictionary<string, List<MarketId>> LastSearchedMarkets { get; set; }
}
