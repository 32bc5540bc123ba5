/*
 * Persists the last searched markets, lists of market ids keyed by string, in shared storage.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Values;
using SOLRIRO.Markets.Application.Storage;
using SOLRIRO.Shared.Abstractions.Storage;

namespace SOLRIRO.Markets.Infrastructure.Storage;

public class MarketsStorage : IMarketsStorage
{
    private readonly IStorage _storage;

    public MarketsStorage(IStorage storage)
    {
        _storage = storage;
    }

    public Dictionary<string, List<MarketId>> LastSearchedMarkets
    {
        // Getter and setter share the storage key "LastSearchedMarkets", taken from the property
        // name.
        get =>
            _storage.GetValueOrDefault<Dictionary<string, List<MarketId>>>(nameof(LastSearchedMarkets));
        set => _storage.AddOrUpdateValue(nameof(LastSearchedMarkets), value);
    }
}
