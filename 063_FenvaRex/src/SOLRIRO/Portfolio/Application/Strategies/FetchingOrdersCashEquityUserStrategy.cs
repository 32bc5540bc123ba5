/*
 * Fetches all orders for a cash-equity user under their single current client account. It uses the
 * repository and account-id provider held by the base class, and returns the same account-keyed
 * dictionary shape as the default strategy.
 */
using System.Collections.Generic;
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
    public class FetchingOrdersCashEquityUserStrategy : FetchingOrdersStrategyBase, IFetchingOrdersCashEquityUserStrategy, IFetchingOrdersStrategy
    {
        public FetchingOrdersCashEquityUserStrategy(
            IOrdersRepository ordersRepository,
            IUserAccountIdsProvider userAccountIdsProvider)
            : base(ordersRepository, userAccountIdsProvider)
        {
        }

        public async Task<IDictionary<int, IList<IOrder>>> GetActiveOrders(IList<int> tradingAccountIds, int? maxResults = null,
            CancellationToken ct = default)
        {
            // The tradingAccountIds and maxResults arguments are not read, so the result always
            // has exactly one entry, keyed by the current client account id.
            var clientAccountId = UserAccountIdsProvider.GetCurrentClientAccountId();
            var response = await OrdersRepository.GetOrdersV2(clientAccountId, ct);

            return new Dictionary<int, IList<IOrder>> { { clientAccountId, response } };
        }
    }
}
