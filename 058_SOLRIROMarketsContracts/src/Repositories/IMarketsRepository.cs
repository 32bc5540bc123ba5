/*
 * Async, cancellable market lookups: popular markets, markets by tag, by search form, by a list of
 * ids, or a single market by id.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Domain.Values;
using SOLRIRO.Markets.Contracts.Inputs;

namespace SOLRIRO.Markets.Contracts.Repositories;

public interface IMarketsRepository
{
    /// <summary>
    /// By default this returns 20 popular markets and at most 100 markets per tag.
    /// </summary>
    Task<IMarketsAggregate> GetPopularMarkets(int popularMarketsCount = 20, CancellationToken token = default);
    Task<IMarketsAggregate> GetMarketsByTagId(int tagId, int maxResult = 100, CancellationToken token = default);
    Task<IMarketsAggregate> SearchMarkets(IMarketSearchForm form, CancellationToken token = default);
    Task<IMarketsAggregate> GetMarketsByIds(IList<MarketId> marketsIds, CancellationToken token = default);
    Task<IMarket> GetMarketById(MarketId marketId, CancellationToken token = default);
}
