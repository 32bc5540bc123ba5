/*
 * Refreshes cached markets, either all of them or one by id. The void refresh calls cannot be
 * awaited, while the Task variants return the refreshed markets.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Markets.Contracts.Services;

public interface IMarketsCacheRefresher
{
    void RefreshAll(CancellationToken cancellationToken = default);
    /// <summary>
    /// Takes a plain int id, unlike the MarketId type used by the repository and the observer.
    /// </summary>
    void RefreshById(int marketId, CancellationToken cancellationToken = default);

    Task<IMarket> GetRefreshedMarket(int marketId, CancellationToken cancellationToken = default);
    Task<IList<IMarket>> GetAllRefreshedMarkets(CancellationToken cancellationToken = default);
}
