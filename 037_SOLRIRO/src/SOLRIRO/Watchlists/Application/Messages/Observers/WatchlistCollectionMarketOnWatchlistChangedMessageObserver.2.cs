/*
 * Keeps the watchlist collection view model in step when a market is added to or removed from
 * watchlists. For each id in AddedTo, it builds a fresh quick-trade market object, matches the
 * collection's quick-trade state, adjusts its display order and adds it to that watchlist. For
 * each id in RemovedFrom, it removes the market with the same id. Additions run before removals,
 * and ids that match no loaded watchlist are skipped.
 */
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using System.Threading.Tasks;
using SOLRIRO.Watchlists.Contracts;
using System.Linq;
using SOLRIRO.Watchlists.Application.ViewModels.Interfaces;
using SOLRIRO.Watchlists.Application.Factories;
using FenvaRex.Mobile.Core.Messenger;
using FenvaRex.Mobile.Core.Common.Interfaces;
using SOLRIRO.Watchlists.Application.Extensions;

namespace SOLRIRO.Watchlists.Application.Messages.Observers;

public class WatchlistCollectionMarketOnWatchlistChangedMessageObserver : MessageObserver<MarketOnWatchlistChangedMessage>
{
    private readonly IWatchlistsCollectionViewModel _watchlistsCollectionViewModel;
    private readonly IQuickTradeMarketPOFactory _quickTradeMarketPOFactory;

    public WatchlistCollectionMarketOnWatchlistChangedMessageObserver(
        IWatchlistsCollectionViewModel watchlistsCollectionViewModel,
        IQuickTradeMarketPOFactory quickTradeMarketPOFactory) 
        : base(false)
    {
        _watchlistsCollectionViewModel = watchlistsCollectionViewModel;
        _quickTradeMarketPOFactory = quickTradeMarketPOFactory;
    }

    /// <summary>
    /// False here and for disappearing means the observer is not stopped by either event, so the
    /// collection can still update while its view is hidden.
    /// </summary>
    public override bool ShouldStopOnDestroy => false;

    public override bool ShouldStopOnDisappearing => false;

    protected override async Task OnMessageArrived(MarketOnWatchlistChangedMessage messageToHandle)
    {
        if (messageToHandle.AddedTo != null)
        {
            await AddMarketToNewWatchlists(messageToHandle);
        }

        if (messageToHandle.RemovedFrom != null)
        {
            RemoveMarketFromOldWatchlists(messageToHandle);
        }
    }

    private void RemoveMarketFromOldWatchlists(MarketOnWatchlistChangedMessage messageToHandle)
    {
        foreach (var watchlist in messageToHandle.RemovedFrom)
        {
            var foundWatchlist = _watchlistsCollectionViewModel.CollectionItems
                .FirstOrDefault(i => i.Id == watchlist);
            if (foundWatchlist != null)
            {
                // Markets are matched by Id against the message's market, not by reference.
                var foundMarket = foundWatchlist.Markets
                    .FirstOrDefault(m => m.Id == messageToHandle.Market.Id);

                foundWatchlist.Markets.Remove(foundMarket);
            }
        }
    }

    private async Task AddMarketToNewWatchlists(MarketOnWatchlistChangedMessage messageToHandle)
    {
        foreach (var watchlist in messageToHandle.AddedTo)
        {
            // A separate object is built for each target watchlist, so two watchlists never share
            // one market instance. The factory call runs even when the watchlist id turns out not
            // to be loaded.
            var market = await _quickTradeMarketPOFactory.Create(messageToHandle.Market);
            // The factory creates the object with quick trading off, so the collection's current
            // state is applied here.
            market.IsQuickTradingEnabled = _watchlistsCollectionViewModel.IsInQuickTradeState;

            var foundWatchlist = _watchlistsCollectionViewModel.CollectionItems
                .FirstOrDefault(i => i.Id == watchlist);

            if (foundWatchlist != null)
            {
                // The display order is adjusted against the watchlist's current markets before the
                // add, so the new market is not counted among them.
                market.ChangeDisplayOrderToHighestOne(foundWatchlist);

                foundWatchlist.Markets.Add(market);
            }
        }
    }
}
