/*
 * Builds market aggregates from two caches and a markets API service. One cache holds per-market
 * DTOs with an expiry; the other records which market ids a tag lookup returned. Id lookups are
 * served from the cache when every id is cached; otherwise only the uncached ids are fetched and
 * merged with the unexpired cached entries. Tag lookups reuse cached results only when the tag
 * entry and all its markets are fresh and cover the requested count. API results are written back
 * to the caches, and when there is no current user the API is never called.
 */
using SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response;
using SOLRIRO.Markets.Application.Repositories;
using SOLRIRO.Markets.Application.Services.Interfaces;
using SOLRIRO.Markets.Contracts.Inputs;
using SOLRIRO.Markets.Infrastructure.Models;
using SOLRIRO.Markets.Infrastructure.Services;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.Interfaces;
using SOLRIRO.Markets.Contracts.Repositories;
using FenvaRex.Domain.Repositories.Interfaces;

namespace SOLRIRO.Markets.Infrastructure.Repositories;

using global::FenvaRex.Domain.Extensions;
using global::FenvaRex.Domain.Models.Interfaces;
using global::FenvaRex.Domain.Models.Interfaces.Aggregates;
using global::FenvaRex.Domain.Values;

using MapsterMapper;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Common;

[SingleInstanceIoCRegistration]
public class MarketsRepository : IMarketsRepository
{
    private readonly IInterestingItemsRepository _interestingItemsRepository;
    private readonly IMarketsAggregateFactory _marketsFactory;
    private readonly IUserRepository _userRepository;
    private readonly IMarketsAPIService _marketsApiService;
    private readonly IMapper _mapper;
    private readonly ICachedMarketsService _cachedMarketsService;
    private readonly ICachedTagMarketsService _cachedTagMarketsService;
    
    public MarketsRepository(
        IInterestingItemsRepository interestingItemsRepository,
        IMarketsAggregateFactory marketsFactory,
        IUserRepository userRepository,
        IMarketsAPIService marketsApiService,
        IMapper mapper,
        ICachedMarketsService cachedMarketsService,
        ICachedTagMarketsService cachedTagMarketsService)
    {
        _interestingItemsRepository = interestingItemsRepository;
        _marketsFactory = marketsFactory;
        _userRepository = userRepository;
        _marketsApiService = marketsApiService;
        _mapper = mapper;
        _cachedMarketsService = cachedMarketsService;
        _cachedTagMarketsService = cachedTagMarketsService;
    }

    public async Task<IMarketsAggregate> GetMarketsByIds(
        IList<MarketId> marketsIds,
        CancellationToken token = new())
    {
        // An empty id list or a missing user returns the factory's default aggregate without
        // touching the cache or the API.
        if(!marketsIds.Any() ||
            !_userRepository.TryGetUser(out _))
        {
            return _marketsFactory.Create();
        }

        // Duplicates are removed so that the count check compares against distinct ids: [1,1,2]
        // becomes [1,2], and two cached entries then count as a full hit.
        var marketIdsArray = marketsIds.Distinct().ToArray();
        var cachedMarkets = _cachedMarketsService.GetCachedMarketsByIds(marketIdsArray);
        if(cachedMarkets != null &&
            cachedMarkets.Count == marketIdsArray.Length)
        {
            return _marketsFactory.Create(GetMarkets(cachedMarkets
                .Select(x => x.MarketInformationDTO)
                .ToList()));
        }
        
        // Only ids with no cached entry are requested; cached entries are matched back by building
        // a MarketId from each DTO's MarketId.
        var idsToFetch = cachedMarkets == null
            ? marketIdsArray
            : marketIdsArray.Except(cachedMarkets.Select(x => new MarketId(x.MarketInformationDTO.MarketId)))
               .ToArray();
            
        var apiMarkets = await _marketsApiService.GetMarketsByIds(idsToFetch, token);
        // Fresh results are stored before the merge, so later calls can be served from the cache.
        _cachedMarketsService.SaveIntoCache(apiMarkets);
        // Expired cached entries are left out of the result.
        var validCachedMarkets = cachedMarkets?.Where(m => !m.IsExpired).Select(x => x.MarketInformationDTO);
        var mergedMarkets = MergeMarkets(apiMarkets, validCachedMarkets);
              
        return _marketsFactory.Create(GetMarkets(mergedMarkets.ToList()));
    }

    public async Task<IMarket> GetMarketById(MarketId marketId, CancellationToken token = new CancellationToken())
    {
        // A single id goes through the batch path, so it uses the same cache lookup and fetch
        // logic.
        var markets = await GetMarketsByIds(new List<MarketId>(1) { marketId }, token);
        return markets.GetMarketById(marketId);            
    }

    public async Task<IMarketsAggregate> GetPopularMarkets(int popularMarketsCount = 20, CancellationToken token = new())
    {
        // The tag id is read from the interesting-items store; a value of zero or below returns
        // the default aggregate with no lookup.
        var interestingTagId = _interestingItemsRepository.GetItemAsInt("popular_markettag");
        if (interestingTagId <= 0)
        {
            return _marketsFactory.Create();
        }

        return await GetMarketsByTagId(interestingTagId, popularMarketsCount, token);
    }

    public async Task<IMarketsAggregate> GetMarketsByTagId(int tagId,
        int maxResult = 100,
        CancellationToken token = new CancellationToken())
    {            
        if(!_userRepository.TryGetUser(out _))
        {
            return _marketsFactory.Create();
        }

        var cachedMarketsInfo = ShouldFetchMarketsByTag(tagId, maxResult);
        // Cached markets are used only when no fetch is flagged and at least one market is cached;
        // otherwise the API is called.
        if(!cachedMarketsInfo.fetch &&
            cachedMarketsInfo.apiMarkets != null &&
            cachedMarketsInfo.apiMarkets.Any())
        {
                // The cached entry may cover more markets than were asked for, so the sorted list
                // is cut down: an entry built for 100 can serve a request for 20.
                return _marketsFactory.Create(GetMarkets(cachedMarketsInfo.apiMarkets).Take(maxResult).ToList());
        }
                        
        var apiMarkets = await _marketsApiService.GetMarketsByTagId(tagId, maxResult, token);
        // Both the market DTOs and the tag's id list are stored, so ShouldFetchMarketsByTag can
        // answer the next tag call.
        SaveIntoCache(tagId, maxResult, apiMarkets);

        return _marketsFactory.Create(GetMarkets(apiMarkets));
    }       

    public async Task<IMarketsAggregate> SearchMarkets(
        IMarketSearchForm form,
        CancellationToken token = new())
    {
        if (!_userRepository.TryGetUser(out _))
        {
            return _marketsFactory.Create(GetMarkets(null));
        }
            
        var jsonContent = await _marketsApiService.SearchMarkets(form, token);
        // Search results also feed the per-market cache that id lookups read.
        _cachedMarketsService.SaveIntoCache(jsonContent);

        return _marketsFactory.Create(GetMarkets(jsonContent));
    }

    private IList<IMarket> GetMarkets(IList<ApiMarketInformationDTO> apiMarketInformationDtos)
    {
        // Null or empty input gives a new empty list rather than null, so callers can pass API
        // results straight in.
        if (apiMarketInformationDtos == null || !apiMarketInformationDtos.Any())
        {
            return new List<IMarket>();
        }

        return _mapper.Map<IList<IMarket>>(apiMarketInformationDtos).SortMarkets();
    }

    private void SaveIntoCache(int tagId, int maxResult, IList<ApiMarketInformationDTO> apiMarkets)
    {
        _cachedMarketsService.SaveIntoCache(apiMarkets);
        _cachedTagMarketsService.SaveIntoCache(
            tagId,
            maxResult,
            apiMarkets?.Select(x => new MarketId(x.MarketId)).ToArray());
    }

    private (bool fetch, IList<ApiMarketInformationDTO> apiMarkets)  ShouldFetchMarketsByTag(
        int tagId,
        int maxResult)
    {
        var cachedTagMarketsInfo = _cachedTagMarketsService.GetCachedTagMarketsInfoByTag(tagId);
        // A tag entry is reusable only if it exists, is unexpired and was built for at least
        // maxResult markets; asking for 50 against an entry built for 20 forces a fetch.
        if(cachedTagMarketsInfo == null ||
            cachedTagMarketsInfo.IsExpired ||
            maxResult > cachedTagMarketsInfo.RequestedNumber)
        {
            return (true, null);
        }
        
        var cachedMarkets = _cachedMarketsService.GetCachedMarketsByIds(
            cachedTagMarketsInfo.MarketsIds.ToArray());
            
        // Any expired market, or any id missing from the market cache, forces a fetch, but the
        // cached DTOs are still returned with the flag.
        var fetchFromAPI= cachedMarkets == null || cachedMarkets.Any(x => x.IsExpired) || cachedMarkets.Count != cachedTagMarketsInfo.MarketsIds.Count;
        var apiMarkets = cachedMarkets?.Select(x => x.MarketInformationDTO).ToList();
        return (fetchFromAPI, apiMarkets);
    }
        
    private static IEnumerable<ApiMarketInformationDTO> MergeMarkets(
        IEnumerable<ApiMarketInformationDTO> source1,
        IEnumerable<ApiMarketInformationDTO> source2)
    {
        // Null sources become empty so either side may be missing; API results come before cached
        // ones.
        source1 ??= new List<ApiMarketInformationDTO>();
        source2 ??= new List<ApiMarketInformationDTO>();
            
        return source1.Concat(source2);
    }
}
