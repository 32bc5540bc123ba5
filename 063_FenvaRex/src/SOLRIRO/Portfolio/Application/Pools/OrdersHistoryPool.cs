/*
 * Caches stop/limit order history per trading account in Items and fills it through the
 * historical-orders strategy context. InitializeItems and ForceItemsUpdate load every trading
 * account and differ only in the forcing flag. GetStopLimitOrderHistory merges all accounts and
 * returns the most recently created orders.
 */
using FenvaRex.Domain.Adapter.Pools;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.Portfolio.Application.Pools.LightstreamerListeners.Interfaces;
using SOLRIRO.Portfolio.Application.Pools.LightstreamerListeners.Interfaces.Listeners;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Portfolio.Application.Pools;

[SingleInstanceIoCRegistration]
public class OrdersHistoryPool :
    TransactionsPool<IStopLimitOrderHistory>,
    IOrdersHistoryPool,
    IOrdersHistoryPoolInteractor
{
    private readonly IFetchingOrderHistoryStrategyContext _fetchingOrderHistoryStrategyContext;

    public OrdersHistoryPool(
        IOrdersHistoryPoolLSUpdatesListener lightstreamerUpdatesListener,
        IFetchingOrderHistoryStrategyContext fetchingOrderHistoryStrategyContext,
        ITryAgainService tryAgainService)
        : base(lightstreamerUpdatesListener, tryAgainService)
    {
        _fetchingOrderHistoryStrategyContext = fetchingOrderHistoryStrategyContext;
    }

    public bool ReactOnLightstreamerUpdatesV2 { get; set; }

    public async Task<IList<IStopLimitOrderHistory>> GetStopLimitOrderHistory(int maxResults = 100, CancellationToken ct = default)
    {
        return await ExecuteSafe(() =>
        {
            // All accounts are merged before sorting, so with two accounts holding 60 and 70
            // orders, the default of 100 returns the newest 100 of the 130.
            return Items.Values
                .SelectMany(s => s)
                .OrderByDescending(x => x.CreatedDateTimeUtc)
                .Take(maxResults)
                .ToList();
        });
    }

    public Task ForceItemsUpdate()
    {
        // Passes true for the flag, where initialization passes false.
        return LoadItemsForAllTradingAccounts(isForcingUpdate: true);
    }

    protected override Task InitializeItems()
    {
        return LoadItemsForAllTradingAccounts(false);
    }

    protected override Task<IDictionary<int, IList<IStopLimitOrderHistory>>> GetItems(IList<int> tradingAccountIds)
    {
        return _fetchingOrderHistoryStrategyContext.GetHistoricalOrders(tradingAccountIds, CancellationToken);
    }

    protected override bool ReplaceItems(IDictionary<int, IList<IStopLimitOrderHistory>> newItems)
    {
        // A null result returns false and leaves Items as it was.
        if (newItems == null) return false;

        // Accounts missing from newItems keep their old lists. Unlike open positions, no orders
        // are marked as updated here.
        foreach (var pair in newItems) Items[pair.Key] = pair.Value;

        return true;
    }
}
