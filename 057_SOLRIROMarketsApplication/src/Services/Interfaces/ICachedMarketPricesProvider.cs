/*
 * Per-market price access keyed by MarketId. Updates pass an audit id together with the price DTO,
 * and reads return a price DTO.
 */
using FenvaRex.Domain.Values;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO;

namespace SOLRIRO.Markets.Application.Services.Interfaces;

public interface ICachedMarketPricesProvider
{
    void UpdatePriceByMarketId(MarketId marketId, int auditId, PricesDTO change);
    PricesDTO GetPriceByMarketId(MarketId marketId);
}
