/*
 * Exposes market prices through ICachedMarketPricesProvider by passing every read and update
 * straight to the injected cached-markets service, which holds the in-memory market cache.
 */
using FenvaRex.Domain.Values;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO;
using SOLRIRO.Markets.Application.Services.Interfaces;

namespace SOLRIRO.Markets.Infrastructure.Services;

public class CachedMarketPricesProvider : ICachedMarketPricesProvider
{
    private readonly ICachedMarketsService _cachedMarketsService;

    public CachedMarketPricesProvider(ICachedMarketsService cachedMarketsService)
    {
        _cachedMarketsService = cachedMarketsService;
    }

    /// <summary>
    /// Returns whatever the service returns, which is null for a market that is not cached.
    /// </summary>
    public PricesDTO GetPriceByMarketId(MarketId marketId) => _cachedMarketsService.GetPriceByMarketId(marketId);

    public void UpdatePriceByMarketId(MarketId marketId, int auditId, PricesDTO change)
    {
        _cachedMarketsService.UpdatePriceByMarketId(marketId, auditId, change);
    }
}
