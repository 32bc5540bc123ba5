/*
 * Collects order history for a DMA client. It requests stop-limit history for every trading
 * account and, alongside those, the DMA account's historical orders from the DMA repository, cut
 * off at 30 days before today. All requests start before one shared await. The results are then
 * merged into a dictionary keyed by account id, skipping null results and joining lists when the
 * same id appears twice.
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
using SOLRIRO.FenvaRex.Common.Extensions.CiExceptionExtensions;
using SOLRIRO.FenvaRex.Common.Providers;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;

namespace SOLRIRO.Portfolio.Application.Strategies
{
    [AppScoped]
    public class FetchingOrderHistoryDMAClientStrategy : IFetchingOrderHistoryDMAClientStrategy
    {
        private readonly IOrdersRepository _ordersRepository;
        private readonly IDMAOrdersRepository _dmaOrdersRepository;
        private readonly IUserAccountIdsProvider _userAccountIdsProvider;
        
        /// <summary>
        /// Recomputed on each read, so the cutoff follows DateTimeProvider.Today. For example, if
        /// today is 31 March, the cutoff is 1 March.
        /// </summary>
        private System.DateTime _maxDMAHistoryDate => DateTimeProvider.Today.AddDays(-30);

        public FetchingOrderHistoryDMAClientStrategy(IOrdersRepository ordersRepository, IDMAOrdersRepository dmaOrdersRepository, IUserAccountIdsProvider userAccountIdsProvider)
        {
            _ordersRepository = ordersRepository.NotNull(nameof(ordersRepository));
            _dmaOrdersRepository = dmaOrdersRepository.NotNull(nameof(dmaOrdersRepository));
            _userAccountIdsProvider = userAccountIdsProvider.NotNull(nameof(userAccountIdsProvider));
        }

        public async Task<IDictionary<int, IList<IStopLimitOrderHistory>>> GetOrderHistory(IList<int> tradingAccountIds, CancellationToken ct = default)
        {
            // A null list falls back to all of the provider's trading account ids. The client
            // account id is not filtered out here.
            var tradingAccountIdsToUse = tradingAccountIds ?? _userAccountIdsProvider.GetTradingAccountIds();
            var dmaTradingAccountId = _userAccountIdsProvider.GetTradingAccountId(AccountType.DMAClient);
            var ordersHistoryTasks = tradingAccountIdsToUse.Select(tradingAccountId => new TaskExecutionWrapper<int, IList<IStopLimitOrderHistory>>
                                                                (tradingAccountId, _ordersRepository.GetStopLimitOrderHistory (tradingAccountId, token: ct))).ToList();

            // The DMA request is added to the same list, so it runs alongside the per-account
            // requests and is awaited with them.
            ordersHistoryTasks.Add(new TaskExecutionWrapper<int, IList<IStopLimitOrderHistory>>(dmaTradingAccountId, _dmaOrdersRepository.GetHistoricalOrders(dmaTradingAccountId, _maxDMAHistoryDate, ct)));
            
            await ordersHistoryTasks.ExecuteAllAndThrowIfAllFailed();

            var result = new Dictionary<int, IList<IStopLimitOrderHistory>>();

            foreach (var ordersV1Task in ordersHistoryTasks.Where(ordersV1Task => ordersV1Task.Result != null))
            {
                if (!result.ContainsKey(ordersV1Task.Key))
                {
                    result.Add(ordersV1Task.Key, ordersV1Task.Result);
                }
                else
                {
                    // A key seen twice has its lists joined, for example when the DMA account id
                    // is also in the supplied list. Two orders followed by three orders give one
                    // list of five.
                    result[ordersV1Task.Key] = result[ordersV1Task.Key].Concat(ordersV1Task.Result).ToList();
                }
            }

            return result;
        }
    }
}
