/*
 * Declares remote market lookups that return lists of raw information DTOs: by tag id with a
 * maximum result count, by a search form, and by an array of market ids. Each lookup takes an
 * optional cancellation token.
 */
using SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response;
using SOLRIRO.Markets.Contracts.Inputs;
using FenvaRex.Domain.Values;

namespace SOLRIRO.Markets.Application.Services.Interfaces;

public interface IMarketsAPIService
{
    Task<IList<ApiMarketInformationDTO>> GetMarketsByTagId(int tagId, int maxResult, CancellationToken token = default(CancellationToken));
    Task<IList<ApiMarketInformationDTO>> SearchMarkets(IMarketSearchForm form, CancellationToken token = default(CancellationToken));
    Task<IList<ApiMarketInformationDTO>> GetMarketsByIds(MarketId[] marketsIds, CancellationToken token = default(CancellationToken));
}
