using FenvaRex.Domain.Values;
using SOLRIRO.Markets.Infrastructure.Models;

namespace SOLRIRO.Markets.Infrastructure.Services;

public interface ICachedTagMarketsService : ILocalStorageCachedItemsService<CachedTagMarketsInfo>
{
    CachedTagMarketsInfo GetCachedTagMarketsInfoByTag(int tagId);
    void SaveIntoCache(int tagId, int maxResults, MarketId[] fetchedMarketsIds);

    void Clear();
}
