/*
 * Applies immediate watchlist changes to the holding view model without a full refresh. The
 * message type picks one of four handlers: create adds and selects the watchlist at ChangedIndex,
 * remove deletes the item at that index, and update rebuilds that item in place. Update-all
 * rebuilds every watchlist concurrently. It stops if nothing changed, carries quick-trade state
 * and quantities over from the old objects, replaces the collection and restores the selection by
 * id. The single-index handlers rely on ChangedIndex pointing to the same watchlist in
 * msg.Watchlists and CollectionItems.
 */
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SOLRIRO.Watchlists.Application.Factories;
using SOLRIRO.Watchlists.Application.PresentationObjects;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;
using SOLRIRO.Watchlists.Application.ViewModels.Interfaces;

namespace SOLRIRO.Watchlists.Application.Messages.Observers;

public partial class WatchlistsCollectionImmediateChangedObserver : MessageObserver<WatchlistsCollectionImmediateChangedMessage>
{
    private readonly IWatchlistsHoldingViewModel _watchlistsHoldingViewModel;
    private readonly IWatchlistPOFactory _watchlistPOFactory;

    public WatchlistsCollectionImmediateChangedObserver(IWatchlistsHoldingViewModel watchlistsHoldingViewModel, IWatchlistPOFactory watchlistPOFactory) : base(false)
    {
        _watchlistsHoldingViewModel = watchlistsHoldingViewModel;
        _watchlistPOFactory = watchlistPOFactory;
    }

    public override bool ShouldStopOnDisappearing => false;

    /// <summary>
    /// There is no default arm, so a Type outside these four throws SwitchExpressionException.
    /// </summary>
    protected override Task OnMessageArrived(WatchlistsCollectionImmediateChangedMessage messageToHandle) =>
        messageToHandle.Type switch
        {
            ImmediateChangeType.CreateWatchlist => ImmediateAddWatchlist(messageToHandle),
            ImmediateChangeType.RemoveWatchlist => ImmediateRemoveWatchlist(messageToHandle),
            ImmediateChangeType.UpdatedWatchlist => ImmediateUpdateWatchlist(messageToHandle),
            ImmediateChangeType.UpdatedAllWatchlists => ImmediateUpdateWatchlists(messageToHandle)
        };

    private async Task ImmediateAddWatchlist(WatchlistsCollectionImmediateChangedMessage msg)
    {
        // Every handler here builds watchlists with quick trading off.
        var watchlists = await _watchlistPOFactory.Create(msg.Watchlists[msg.ChangedIndex], false);
        _watchlistsHoldingViewModel.CollectionItems.Add(watchlists);
        _watchlistsHoldingViewModel.SelectedCollectionItem = watchlists;
    }

    private Task ImmediateRemoveWatchlist(WatchlistsCollectionImmediateChangedMessage msg)
    {
        _watchlistsHoldingViewModel.CollectionItems.RemoveAt(msg.ChangedIndex);

        return Task.CompletedTask;
    }

    private async Task ImmediateUpdateWatchlist(WatchlistsCollectionImmediateChangedMessage msg)
    {
        var watchlistsArray = _watchlistsHoldingViewModel.CollectionItems;

        var updatedWatchlist = await _watchlistPOFactory.Create(msg.Watchlists[msg.ChangedIndex], false);

        watchlistsArray[msg.ChangedIndex] = updatedWatchlist;
    }

    private async Task ImmediateUpdateWatchlists(WatchlistsCollectionImmediateChangedMessage msg)
    {
        // Only the id is kept, because the collection is replaced below with new instances, so the
        // old selected object cannot be matched by reference.
        var selectedItemId = _watchlistsHoldingViewModel.SelectedCollectionItem?.Id;
        // Task.WhenAll runs the factory calls concurrently and returns the results in the same
        // order as msg.Watchlists.
        var allWatchlists = await Task.WhenAll(msg.Watchlists.Select(async w => await _watchlistPOFactory.Create(w, false))); 
        if (!_watchlistsHoldingViewModel.HasWatchlistChanged(allWatchlists))
        {
            return;
        }

        // IsInQuickTradeState is read through the collection view model interface, so the
        // carry-over runs only when the holding view model also implements it.
        if (_watchlistsHoldingViewModel is ViewModels.Interfaces.IWatchlistsCollectionViewModel watchlistsCollection)
        {
            // Must run before ReplaceWith, because it reads the old objects from CollectionItems.
            UpdateQuickTradingMarketQuantity(watchlistsCollection.CollectionItems, allWatchlists, watchlistsCollection.IsInQuickTradeState);
        }

        _watchlistsHoldingViewModel.CollectionItems.ReplaceWith(allWatchlists);

        IWatchlistPO selectedCollectionItem = null;
        if (selectedItemId.HasValue)
        {
            // SingleOrDefault throws if two rebuilt watchlists share the selected id.
            selectedCollectionItem = allWatchlists.SingleOrDefault(w => w.Id == selectedItemId);
        }

        // Example: if the selected id 7 is no longer among the rebuilt watchlists, the first one
        // is selected; an empty rebuild leaves the selection null.
        _watchlistsHoldingViewModel.SelectedCollectionItem = selectedCollectionItem ?? allWatchlists.FirstOrDefault();
    }

    /// <summary>
    /// Every quick-trade market in a new watchlist that has an old match by id gets the quick-trade
    /// state and the Quantity of the old market with the same id. New watchlists with no old match
    /// keep the values the factory gave them.
    /// </summary>
    private void UpdateQuickTradingMarketQuantity(IEnumerable<IWatchlistPO> oldWatchlists, IEnumerable<IWatchlistPO> newWatchlists, bool isInQuickTradeState)
    {
        foreach (var watchlist in newWatchlists)
        {
            var foundWatchlist = oldWatchlists.FirstOrDefault(w => w.Id == watchlist.Id);
            if (foundWatchlist != null)
            {
                var quickTradeMarkets = watchlist.Markets.OfType<IQuickTradeMarketPO>();
                foreach (var market in quickTradeMarkets)
                {
                    market.IsQuickTradingEnabled = isInQuickTradeState;
                    // Cast throws InvalidCastException if an old market is not a
                    // QuickTradeMarketPO, unlike the OfType filter used on the new markets.
                    market.Quantity = GetQuickTradeMarketQuantity(foundWatchlist.Markets.Cast<QuickTradeMarketPO>(), market.Id);
                }
            }
        }
    }

    private decimal GetQuickTradeMarketQuantity(IEnumerable<QuickTradeMarketPO> oldMarkets, int id)
    {
        // A null old sequence, or an id missing from it, falls through to the decimal default of
        // 0.
        var oldMarket = oldMarkets?.FirstOrDefault(m => m != null && m.Id == id);
        if (oldMarket != null)
        {
            return oldMarket.Quantity;
        }

        return default; //should not be possible
    }
}
