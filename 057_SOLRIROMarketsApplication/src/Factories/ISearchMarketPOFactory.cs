/*
 * Builds a search presentation object asynchronously from a market id; SearchMarketsAction calls
 * it once per result.
 */
using FenvaRex.Domain.Values;
using SOLRIRO.Markets.Application.PresentationObjects;

namespace SOLRIRO.Markets.Application.Factories;

public interface ISearchMarketPOFactory
{
    Task<SearchMarketPO> Create(MarketId marketId);
}
