/*
 * Gathers active orders for a set of trading accounts plus the user's DMA account, then merges
 * them into a dictionary keyed by account id. All fetches are started at once. Standard accounts
 * are read through the shared orders repository from the base class. The DMA account is read
 * through its own repository.
 */
namespace SOLRIRO.Portfolio.Application.Strategies;

using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using global::FenvaRex.Domain.Adapter.Extensions;
using global::FenvaRex.Domain.Adapter.Helpers;
using global::FenvaRex.Domain.Models.Enums;
using global::FenvaRex.Domain.Models.Interfaces;
using global::FenvaRex.Domain.Repositories.Interfaces;
using global::FenvaRex.Domain.Services.Interfaces;
using SOLRIRO.FenvaRex.Common.Extensions;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;

public class FetchingOrdersDMAClientStrategy : FetchingOrdersStrategyBase, IFetchingOrdersDMAClientStrategy
{
    private readonly IDMAOrdersRepository _dmaOrdersRepository;

    public FetchingOrdersDMAClientStrategy(
        IOrdersRepository ordersRepository,
        IDMAOrdersRepository dmaOrdersRepository,
        IUserAccountIdsProvider userAccountIdsProvider)
        : base(
            ordersRepository,
            userAccountIdsProvider)
    {
        _dmaOrdersRepository = dmaOrdersRepository.NotNull(nameof(dmaOrdersRepository));
    }

    /// <summary>
    /// Every fetch task is created before anything is awaited, so the calls run at the same time.
    /// For example, with ids [1, 2] and a DMA account id of 2, three wrappers are built: 1 and 2
    /// from the orders repository, and 2 from the DMA repository. The result is {1: orders of 1, 2:
    /// orders of 2 followed by DMA orders of 2}.
    /// </summary>
    public async Task<IDictionary<int, IList<IOrder>>> GetActiveOrders(
        IList<int> tradingAccountIds,
        int? maxResults = null,
        CancellationToken ct = default)
    {
        // A null list means all of the user's trading accounts.
        var tradingAccountIdsToProcess = tradingAccountIds ?? UserAccountIdsProvider.GetTradingAccountIds();
        var dealingTradingAccountId = UserAccountIdsProvider.GetTradingAccountId(AccountType.DMA);

        var ordersV1Tasks = tradingAccountIdsToProcess
            .Select(tradingAccountId => new TaskExecutionWrapper<int, IList<IOrder>>(
                tradingAccountId,
                OrdersRepository.GetActiveOrders(tradingAccountId, ct: ct)))
            .ToList();

        ordersV1Tasks.Add(new TaskExecutionWrapper<int, IList<IOrder>>(
            dealingTradingAccountId,
            _dmaOrdersRepository.GetActiveOrders(dealingTradingAccountId, ct)));

        await ordersV1Tasks.ExecuteAllAndThrowIfAllFailed();

        var orders = new Dictionary<int, IList<IOrder>>();
        // Wrappers with a null Result are skipped. When a key appears twice, the lists are joined
        // in wrapper order, so DMA orders come last.
        foreach (var ordersV1Task in ordersV1Tasks.Where(ordersV1Task => ordersV1Task.Result != null))
        {
            if (!orders.ContainsKey(ordersV1Task.Key))
            {
                orders.Add(ordersV1Task.Key, ordersV1Task.Result);
            }
            else
            {
                orders[ordersV1Task.Key] = orders[ordersV1Task.Key].Concat(ordersV1Task.Result).ToList();
            }
        }

        return orders;
    }
}
