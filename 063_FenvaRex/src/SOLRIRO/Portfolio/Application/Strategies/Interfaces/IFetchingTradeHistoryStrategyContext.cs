/*
 * Context interface whose GetTradeHistory has the same signature and default as
 * IFetchingTradeHistoryStrategy.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Portfolio.Application.Strategies.Interfaces
{
    public interface IFetchingTradeHistoryStrategyContext
    {
        public Task<IDictionary<int, IList<ITradeHistory>>> GetTradeHistory(IList<int> tradingAccountIds, int maxResults = 100, CancellationToken ct = default);
    }
}
