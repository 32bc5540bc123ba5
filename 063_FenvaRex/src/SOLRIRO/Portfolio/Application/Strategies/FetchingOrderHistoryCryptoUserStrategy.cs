/*
 * Builds order history for a crypto user. The client account's stop-limit history comes from the
 * V2 repository call. Every other trading account, except the crypto one, is fetched through the
 * per-account call. The V2 result is then added under the client account id. The V2 request is
 * awaited before the per-account requests start, and the per-account requests are made together.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Adapter.Helpers;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using FenvaRex.Mobile.Shared.Abstractions;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;

namespace SOLRIRO.Portfolio.Application.Strategies
{
    [AppScoped]
    public class FetchingOrderHistoryCryptoUserStrategy : IFetchingOrderHistoryCryptoUserStrategy
    {
        private readonly IOrdersRepository _ordersRepository;
        private readonly IUserAccountIdsProvider _userAccountIdsProvider;

        public FetchingOrderHistoryCryptoUserStrategy(IOrdersRepository ordersRepository, IUserAccountIdsProvider userAccountIdsProvider)
        {
            _ordersRepository = ordersRepository;
            _userAccountIdsProvider = userAccountIdsProvider;
        }

        public async Task<IDictionary<int, IList<IStopLimitOrderHistory>>> GetOrderHistory(IList<int> tradingAccountIds, CancellationToken ct = default)
        {
            var clientAccountId = _userAccountIdsProvider.GetCurrentClientAccountId();
            var cryptoOrders = await _ordersRepository.GetStopLimitOrderHistoryV2(clientAccountId, token: ct);
            var cryptoTradingAccountId = _userAccountIdsProvider.GetTradingAccountId(AccountType.Crypto);
            // When ids are supplied, the client account id is dropped so that the entry added at
            // the end is the only one with that key. When the list is null, the provider's list is
            // used as it is, without that filter.
            var tradingAccountIdsToUse = tradingAccountIds?.Where(x => x != clientAccountId) ?? _userAccountIdsProvider.GetTradingAccountIds();
            // The crypto trading account id is excluded, so no per-account request is made for it.
            var tradingAccountIdsWithoutCrypto = tradingAccountIdsToUse.Where(id => id != cryptoTradingAccountId).ToList();
            var defaultTradingAccountOrders = await GetDefaultOrderHistory(tradingAccountIdsWithoutCrypto, ct);
            defaultTradingAccountOrders.Add(new KeyValuePair<int, IList<IStopLimitOrderHistory>>(clientAccountId, cryptoOrders));
            return defaultTradingAccountOrders;
        }

        private async Task<IDictionary<int, IList<IStopLimitOrderHistory>>> GetDefaultOrderHistory(IList<int> tradingAccountIds, CancellationToken ct = default)
        {
            // Each repository call is made while ToList enumerates the ids, so all requests are in
            // flight before the single await below. Each wrapper pairs a task with its account id
            // for the keyed dictionary.
            var ordersHistoryTasks = tradingAccountIds.Select(tradingAccountId => new TaskExecutionWrapper<int, IList<IStopLimitOrderHistory>>
                                                                (tradingAccountId, _ordersRepository.GetStopLimitOrderHistory (tradingAccountId, token: ct)))
                                                                .ToList();            

            await ordersHistoryTasks.ExecuteAllAndThrowIfAllFailed();

            return ordersHistoryTasks.ToResultsDictionary();
        }
    }
}
