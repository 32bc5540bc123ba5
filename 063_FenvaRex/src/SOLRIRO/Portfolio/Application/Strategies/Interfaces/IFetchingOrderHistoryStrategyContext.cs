/*
 * Context interface with the same inputs and results as IFetchingOrderHistoryStrategy, under the
 * method name GetHistoricalOrders.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Portfolio.Application.Strategies.Interfaces
{
    public interface IFetchingOrderHistoryStrategyContext
    {
        public Task<IDictionary<int, IList<IStopLimitOrderHistory>>> GetHistoricalOrders(IList<int> tradingAccountIds, CancellationToken ct = default);
    }
}
