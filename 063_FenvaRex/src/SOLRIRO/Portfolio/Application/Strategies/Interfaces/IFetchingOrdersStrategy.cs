/*
 * Loads active orders for a list of trading account ids, with an optional cap, into an int-keyed
 * dictionary.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Portfolio.Application.Strategies.Interfaces
{
    public interface IFetchingOrdersStrategy
    {
        Task<IDictionary<int, IList<IOrder>>> GetActiveOrders(IList<int> tradingAccountIds, int? maxResults = null, CancellationToken ct = default);
    }
}
