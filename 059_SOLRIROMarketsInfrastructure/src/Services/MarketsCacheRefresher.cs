/*
 * Refreshes cached market data from the markets API as monitored background tasks and serves their
 * latest result. RefreshAll and RefreshById both start a task under the Refresh_AllCachedMarkets
 * key that fetches markets by id, writes them into the cache and returns the raw list.
 * GetRefreshedMarket and GetAllRefreshedMarkets read that key's result and map it to IMarket.
 * Because both refresh kinds share the key, after RefreshById the readers see the one-market
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Mapster;
using MapsterMapper;
using FenvaRex.Domain.Adapter.Service.BackgroundCallsMonitoringService.Enums;
using FenvaRex.Domain.Adapter.Service.BackgroundCallsMonitoringService.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response;
using SOLRIRO.Markets.Application.Services.Interfaces;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.Markets.Contracts.Services;

namespace SOLRIRO.Markets.Infrastructure.Services;

public class MarketsCacheRefresher(IMarketsAPIService marketsApiService,
        ICachedMarketsService cachedMarketsService,
        ITasksMonitoringService tasksMonitoringService,
        IMarketsRepository marketsRepository,
        IMapper mapper) 
    : IMarketsCacheRefresher
{
    private readonly static NLog.Logger AnotarLogger = NLog.LogManager.GetLogger("SOLRIRO.Markets.Infrastructure.Services.MarketsCacheRefresher");
    private IMarketsAPIService _marketsApiService = marketsApiService;
    private ICachedMarketsService _cachedMarketsService = cachedMarketsService;
    private ITasksMonitoringService _tasksMonitoringService = tasksMonitoringService;
    private IMarketsRepository _marketsRepository = marketsRepository;
    private IMapper _mapper = mapper;

    public void RefreshAll(CancellationToken cancellationToken = default)
    {
        // The task's own argument is ignored; the caller's token is passed through to the fetch.
        _tasksMonitoringService.StartAndMonitor(TaskMonitoringKey.Refresh_AllCachedMarkets, _ => Refresh(cancellationToken: cancellationToken), cancellationToken);
    }

    public void RefreshById(int marketId, CancellationToken cancellationToken = default)
    {
        // Uses the same key as RefreshAll, so its single-market result is what the readers later
        // get.
        _tasksMonitoringService.StartAndMonitor(TaskMonitoringKey.Refresh_AllCachedMarkets, _ => Refresh([new MarketId(marketId)], cancellationToken), cancellationToken);
    }

    public async Task<IMarket?> GetRefreshedMarket(int marketId, CancellationToken cancellationToken = default)
    {
        var apiResult = await _tasksMonitoringService.GetResult<IList<ApiMarketInformationDTO>>(TaskMonitoringKey.Refresh_AllCachedMarkets, true);
        if (apiResult is null)
        {
            // The repository is consulted only when the task yields no result at all.
            return await _marketsRepository.GetMarketById(new MarketId(marketId), cancellationToken);
        }
        // The whole list is mapped before filtering; e.g. with markets 7 and 9 returned, asking
        // for 42 gives null with no repository fallback.
        return _mapper.Map<IList<IMarket>>(apiResult).FirstOrDefault(x => (int)x.Id == marketId);
    }

    public async Task<IList<IMarket>> GetAllRefreshedMarkets(CancellationToken cancellationToken = default)
    {
        var apiResult = await _tasksMonitoringService.GetResult<IList<ApiMarketInformationDTO>>(TaskMonitoringKey.Refresh_AllCachedMarkets, true);
        // A null result becomes an empty list.
        return apiResult is not null ? _mapper.Map<IList<IMarket>>(apiResult) : [];
    }

    private Task<IList<ApiMarketInformationDTO>> Refresh(MarketId[]? marketIds = null, CancellationToken cancellationToken = default)
    {
        // Null ids mean every id currently in the cache.
        var ids = marketIds ?? _cachedMarketsService.GetAllCachedMarketsIds();
        return RefreshMarketsInCache(ids, cancellationToken);
    }

    private async Task<IList<ApiMarketInformationDTO>> RefreshMarketsInCache(MarketId[] marketIds, CancellationToken cancellationToken)
    {
        try
        {
            // An empty id array yields null from GetMarketsByIds, which is passed to SaveIntoCache
            // and returned as is.
            var apiResult = await _marketsApiService.GetMarketsByIds(marketIds, cancellationToken);
            _cachedMarketsService.SaveIntoCache(apiResult);
            return apiResult;
        }
        catch (Exception exception)
        {
            AnotarLogger.DebugException("Method: 'Task<IList<ApiMarketInformationDTO>> RefreshMarketsInCache(MarketId[], CancellationToken)'. Line: ~79. " + exception.Message, exception);
            // Failures become an empty list, so GetRefreshedMarket returns null for it instead of
            // falling back to the repository.
            return [];
        }
    }
}
