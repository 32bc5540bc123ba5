using FenvaRex.Domain.Values;
using System.Collections.Generic;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response;
using SOLRIRO.Markets.Infrastructure.Models;

namespace SOLRIRO.Markets.Infrastructure.Services;

public interface ICachedMarketsService : ILocalStorageCachedItemsService<CachedApiMarketInformationDto>
{
    IList<CachedApiMarketInformationDto> GetCachedMarketsByIds(MarketId[] marketsIds);
    PricesDTO GetPriceByMarketId(MarketId marketId);
    void SaveIntoCache(IList<ApiMarketInformationDTO> fetchedMarkets);

    void Clear();
    void UpdatePriceByMarketId(MarketId marketId, int auditId, PricesDTO change);
    MarketId[] GetAllCachedMarketsIds();
}
