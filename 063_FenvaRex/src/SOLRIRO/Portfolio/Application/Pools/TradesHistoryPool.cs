/*
 * Caches trade history per trading account in Items and fills it through the trade-history
 * strategy context. InitializeItems and ForceItemsUpdate load every trading account and differ
 * only in the forcing flag. GetTradeHistory merges all accounts and returns the most recently
 * executed trades.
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
public class TradesHistoryPool :
    TransactionsPool<ITradeHistory>,
    ITradesHistoryPool,
    ITradesHistoryPoolInteractor
{
    private readonly IFetchingTradeHistoryStrategyContext _tradeHistoryStrategyContext;

    public TradesHistoryPool(
        ITradesHistoryPoolLSUpdatesListener lightstreamerUpdatesListener,
        IFetchingTradeHistoryStrategyContext tradeHistoryStrategyContext,
        ITryAgainService tryAgainService)
        : base(lightstreamerUpdatesListener, tryAgainService)
    {
        _tradeHistoryStrategyContext = tradeHistoryStrategyContext;
    }

    public bool ReactOnLightstreamerUpdatesV2 { get; set; }

    public async Task<IList<ITradeHistory>> GetTradeHistory(int maxResults = 100, CancellationToken ct = default)
    {
        return await ExecuteSafe(() =>
        {
            // Sorting happens after merging all accounts, so accounts with 80 and 50 trades and
            // the default of 100 give the newest 100 of 130 by ExecutedDateTimeUtc.
            return Items.Values
                .SelectMany(s => s)
                .OrderByDescending(x => x.ExecutedDateTimeUtc)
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

    protected override Task<IDictionary<int, IList<ITradeHistory>>> GetItems(IList<int> tradingAccountIds)
    {
        // The fetch is given a fixed 100 along with the account ids.
        return _tradeHistoryStrategyContext.GetTradeHistory(tradingAccountIds, 100, CancellationToken);
    }

    protected override bool ReplaceItems(IDictionary<int, IList<ITradeHistory>> newItems)
    {
        // A null result returns false and keeps the cached history.
        if (newItems == null) return false;

        // Accounts absent from newItems keep their previous lists.
        foreach (var pair in newItems) Items[pair.Key] = pair.Value;

        return true;
    }
}
