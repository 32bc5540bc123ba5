/*
 * Context interface whose GetActiveOrders has the same shape as the one on
 * IFetchingOrdersStrategy.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Portfolio.Application.Strategies.Interfaces
{
    public interface IFetchingOrdersStrategyContext
    {
        /// <summary>
        /// The list parameter is named tradingAccountId here, which matters to callers that use
        /// named arguments.
        /// </summary>
        public Task<IDictionary<int, IList<IOrder>>> GetActiveOrders(IList<int> tradingAccountId, int? maxResults = null, CancellationToken ct = default);
    }
}
