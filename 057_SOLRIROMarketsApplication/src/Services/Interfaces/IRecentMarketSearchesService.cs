/*
 * Adds searched market ids, returns them as an array, and clears them.
 */
using FenvaRex.Domain.Values;

namespace SOLRIRO.Markets.Application.Services.Interfaces;

public interface IRecentMarketSearchesService
{
    void AddMarketSearch(MarketId marketId);
    MarketId[] GetRecentMarketSearches();
    void Clear();
}
