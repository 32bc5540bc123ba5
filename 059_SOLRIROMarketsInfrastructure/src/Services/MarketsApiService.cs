/*
 * Builds search and lookup requests for the market endpoint and returns the response's market
 * list, or null when the response is null. GetMarketsByTagId reads product-type flags from the
 * filter settings builder, while SearchMarkets reads them from the caller's form. Every request
 * carries the current client account id from the user repository. GetMarketsByIds passes through a
 * one-slot semaphore, so its calls on one instance never overlap. The endpoint is created through
 * Lazy on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Extensions.SemaphoreSlimExtensions;
using SOLRIRO.FenvaRex.Endpoints.Market;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response;
using SOLRIRO.Markets.Application.Inputs.Interfaces;
using SOLRIRO.Markets.Application.Services.Interfaces;
using SOLRIRO.Markets.Contracts.Inputs;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Inputs.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Markets.Infrastructure.Services;

[SingleInstanceIoCRegistration]
public class MarketsApiService(Lazy<IMarketEndpoint> marketEndpoint,
    IUserRepository userRepository,
    IFilterSettingsBuilder filterSettingsBuilder) : IMarketsAPIService
{
    /// <summary>
    /// One slot: concurrent GetMarketsByIds calls on this instance wait for each other.
    /// </summary>
    private readonly SemaphoreSlim _semaphore = new(1, 1);
    private readonly Lazy<IMarketEndpoint> _marketEndpoint = marketEndpoint;
    private readonly IUserRepository _userRepository = userRepository;
    private readonly IFilterSettingsBuilder _filterSettingsBuilder = filterSettingsBuilder;

    public async Task<IList<ApiMarketInformationDTO>?> GetMarketsByTagId(int tagId, int maxResult, CancellationToken token = default)
    {
        // Filter settings are built per call; each of the Spreads, Cfds and Options entries'
        // Available flag switches that product type on or off, while binaries are always included.
        var filterSettings = _filterSettingsBuilder.Build();
        var request = new FullSearchWithTagsRequestDTO
        {
            TagId = tagId,
            SearchByMarketCode = true,
            SearchByMarketName = true,
            SpreadProductType = filterSettings[SearchFilters.Spreads].Available,
            CfdProductType = filterSettings[SearchFilters.Cfds].Available,
            BinaryProductType = true,
            IncludeOptions = filterSettings[SearchFilters.Options].Available,
            UseMobileShortName = false,
            MaxResults = maxResult,
            ClientAccountId = _userRepository.GetUser().CurrentClientAccountId
        };

        var response = await _marketEndpoint.Value.FullSearchWithTags(request, token);
        return response?.MarketInformations;
    }

    public async Task<IList<ApiMarketInformationDTO>?> SearchMarkets(IMarketSearchForm form, CancellationToken token = default)
    {
        var sut = _marketEndpoint.Value;
        var request = new FullSearchWithTagsRequestDTO
        {
            MaxResults = 150,
            Query = form.Query,
            UseMobileShortName = false,
            SpreadProductType = form.FilterBySpreads,
            CfdProductType = form.FilterByCFDS,
            BinaryProductType = true,
            IncludeOptions = form.FilterByOptionsMarket,
            SearchByMarketCode = true,
            SearchByMarketName = true,
            ClientAccountId = _userRepository.GetUser().CurrentClientAccountId
        };

        var response = await sut.FullSearchWithTags(request, token);
        return response?.MarketInformations;
    }

    public async Task<IList<ApiMarketInformationDTO>?> GetMarketsByIds(MarketId[] marketsIds, CancellationToken token = default)
    {
        try
        {
            // The wait sits inside try, so the finally block also runs when the wait is cancelled.
            await _semaphore.WaitAsync(token);
            // An empty id array returns null rather than an empty list, without calling the
            // endpoint.
            if (marketsIds.Length == 0)
            {
                return null;
            }
            var clientAccountId = _userRepository.GetUser().CurrentClientAccountId;

            var requestDTO = new ListMarketInformationRequestDTO
            {
                MarketIds = marketsIds.Select(x => (int)x).ToArray(),
                ClientAccountId = clientAccountId
            };

            var marketInformationsResponse = await _marketEndpoint.Value.ListMarketInformation(requestDTO, token);
            return marketInformationsResponse?.MarketInformations;
        }
        finally
        {
            _semaphore.TryRelease();
        }
    }
}
