/*
 * Fetches stop-limit order history for each given trading account, or for all of the user's
 * trading accounts when the list is null. The history is returned keyed by account id. This is the
 * strategy the context falls back to when no more specific role matches.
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
using FenvaRex.Mobile.Shared.Abstractions;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;

namespace SOLRIRO.Portfolio.Application.Strategies
{
    [AppScoped]
    public class FetchingOrderHistoryDefaultUserStrategy : IFetchingOrderHistoryDefaultUserStrategy
    {
        private readonly IOrdersRepository _ordersRepository;
        private readonly IUserAccountIdsProvider _userAccountIdsProvider;


        public FetchingOrderHistoryDefaultUserStrategy(IOrdersRepository ordersRepository, IUserAccountIdsProvider userAccountIdsProvider)
        {
            _ordersRepository = ordersRepository;
            _userAccountIdsProvider = userAccountIdsProvider;
        }

        public async Task<IDictionary<int, IList<IStopLimitOrderHistory>>> GetOrderHistory(IList<int> tradingAccountIds, CancellationToken ct = default)
        {
            // An empty, non-null list is not replaced by the provider's ids, so no per-account
            // request is made.
            var tradingAccountIdsToUse = tradingAccountIds ?? _userAccountIdsProvider.GetTradingAccountIds();
            // All repository calls start during ToList, so the requests run concurrently and are
            // awaited together.
            var ordersHistoryTasks = tradingAccountIdsToUse.Select(tradingAccountId => new TaskExecutionWrapper<int, IList<IStopLimitOrderHistory>>
                                                                (tradingAccountId, _ordersRepository.GetStopLimitOrderHistory (tradingAccountId, token: ct)))
                                                                .ToList();            

            await ordersHistoryTasks.ExecuteAllAndThrowIfAllFailed();

            return ordersHistoryTasks.ToResultsDictionary();
        }
    }
}
