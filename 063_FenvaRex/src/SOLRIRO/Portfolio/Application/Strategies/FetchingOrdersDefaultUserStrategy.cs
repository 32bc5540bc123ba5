/*
 * Requests active orders for several trading accounts together and returns them keyed by account
 * id. Each account whose fetch yields no result maps to an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Adapter.Helpers;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;

namespace SOLRIRO.Portfolio.Application.Strategies
{
    public class FetchingOrdersDefaultUserStrategy : FetchingOrdersStrategyBase, IFetchingOrdersDefaultUserStrategy, IFetchingOrdersStrategy
    {
        public FetchingOrdersDefaultUserStrategy(
            IOrdersRepository ordersRepository,
            IUserAccountIdsProvider userAccountIdsProvider)
            : base(ordersRepository, userAccountIdsProvider)
        {
        }

        public async Task<IDictionary<int, IList<IOrder>>> GetActiveOrders(IList<int> tradingAccountIds, int? maxResults = null,
            CancellationToken ct = default)
        {
            // A null argument falls back to all of the user's trading accounts, while an empty
            // list starts no requests.
            tradingAccountIds = tradingAccountIds ?? UserAccountIdsProvider.GetTradingAccountIds();

            // ToList calls the repository for every account while building the list, and each
            // wrapper pairs that call's task with its account id.
            var ordersTasks = tradingAccountIds.Select(tradingAccountId =>
                new TaskExecutionWrapper<int, IList<IOrder>>(tradingAccountId,
                    OrdersRepository.GetActiveOrders(tradingAccountId, maxResults, ct))).ToList();

            await ordersTasks.ExecuteAllAndThrowIfAllFailed();

            // Duplicate account ids would make ToDictionary throw. A null Result becomes an empty
            // list.
            return ordersTasks.ToDictionary(executionWrapper => executionWrapper.Key,
                executionWrapper => executionWrapper.Result ?? new List<IOrder>());
        }
    }
}
