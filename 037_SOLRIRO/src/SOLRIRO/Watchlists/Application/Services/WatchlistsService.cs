/*
 * Manages the user's watchlists through the watchlist and market repositories and reports changes
 * through the MvvmCross messenger. The public interface methods forward to async implementations.
 * Whole-list reads go through GetWatchlistsAsync, which sorts by DisplayOrder and can create a
 * default watchlist. Edits save each changed watchlist, then publish a rename, delete,
 * collection-changed or market-membership message. Creation reloads the list after the repository
 * call so the published index reflects the stored order.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Watchlists.Application.Models;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.Watchlists.Application.Repositories;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using MvvmCross.Plugin.Messenger;
using SOLRIRO.Watchlists.Application.Messages;
using SOLRIRO.Watchlists.Contracts;
using SOLRIRO.Watchlists.Contracts.Models;
using FenvaRex.Domain.Values;
using SOLRIRO.Markets.Contracts.Repositories;

namespace SOLRIRO.Watchlists.Application.Services {
  public class WatchlistsService : IWatchlistsService {
    private readonly ILocalizationProvider _localizationProvider;
    private readonly IAnalyticsService _analyticsService;
    private readonly IWatchlistsRepository _watchlistsRepository;
    private readonly IMarketsRepository _marketsRepository;
    private readonly ITaskFactory _taskFactory;
    private readonly IMvxMessenger _mvxMessenger;
    /// <summary>
    /// One slot, taken only by GetWatchlistsAsync, so its repository reads run one at a time.
    /// SemaphoreSlim isn't reentrant, so calling GetWatchlistsAsync while the slot is held would
    /// wait forever.
    /// </summary>
    private readonly SemaphoreSlim _semaphoreSlim;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public WatchlistsService(
      ILocalizationProvider localizationProvider
      , IAnalyticsService analyticsService
      , IWatchlistsRepository watchlistsRepository
      , IMarketsRepository marketsRepository
      , ITaskFactory taskFactory
      , IMvxMessenger mvxMessenger
    ) {
      _localizationProvider = localizationProvider;
      _analyticsService = analyticsService;
      _watchlistsRepository = watchlistsRepository;
      _marketsRepository = marketsRepository;
      _taskFactory = taskFactory;
      _mvxMessenger = mvxMessenger;
      _semaphoreSlim = new SemaphoreSlim(1, 1);
    }

    /// <summary>
    /// Both flags default to false, so a plain call neither asks the repository to refresh nor
    /// creates a default watchlist.
    /// </summary>
    public Task<IList<IWatchlist>> GetAll(CancellationToken token, bool refreshLocalCache = false, bool canCreateDefaultWatchlist = false) =>
      GetWatchlistsAsync(refreshLocalCache, canCreateDefaultWatchlist, token);

    public Task RearrangeMarketInWatchlists(int marketId, int[] watchlistsToAdd, int[] watchlistsToRemove, CancellationToken token) =>
      UpdateWatchlistsWithMarketChangesAsync(marketId, watchlistsToAdd, watchlistsToRemove, token);

    /// <summary>
    /// Always publishes the collection message and adds the market to the new watchlist.
    /// </summary>
    public Task<int> CreateWatchlistWithMarket(string watchlistName, int marketId, CancellationToken token) =>
      CreateNewWatchlistAsync(watchlistName, token, marketId);

    /// <summary>
    /// Adds no market; notify decides whether the collection-changed message is published.
    /// </summary>
    public Task<int> CreateWatchlist(string watchlistName, bool notify, CancellationToken token) =>
      CreateWatchlistFromPortfolioAsync(watchlistName, token, notify);

    public Task RenameWatchlist(int watchlistId, string newName, CancellationToken token) =>
      EditWatchlistAsync(watchlistId, newName, token);

    public Task ReorderWatchlistMarkets(int watchlistId, Dictionary<int, int> marketsIdsAndDisplayOrders, CancellationToken token) =>
      UpdateMarketsOrderInWatchlistAsync(watchlistId, marketsIdsAndDisplayOrders, token);

    public Task ReorderAllWatchlists(Dictionary<int, int> watchlistsIdsAndDisplayOrders, CancellationToken token) =>
      UpdateWatchlistsOrderAsync(watchlistsIdsAndDisplayOrders, token);

    public Task<bool> DeleteWatchlist(int watchlistId, CancellationToken token) =>
      RemoveWatchlist(watchlistId, token);

    /// <summary>
    /// An id of 0 from the repository ends the call with 0: no reload, no market added and no
    /// message.
    /// </summary>
    private async Task<int> CreateAndPublishAsync(string watchlistName, int? marketId, bool notify, CancellationToken token) {
      var watchlist = await _watchlistsRepository.CreateWatchlist(watchlistName, token);
      if (watchlist.Id == 0) {
        return 0;
      }
      // The reply names only the id: the watchlist as stored (its place among the others) is the reloaded one.
      var watchlists = await GetWatchlistsAsync(true, false, token);
      // Falls back to the repository's reply when the reloaded list lacks the id, so the market
      // add and the returned id still work.
      watchlist = watchlists.FirstOrDefault(w => w.Id == watchlist.Id) ?? watchlist;
      // The market lookup runs only when marketId has a value, and the save runs only when
      // TryAddMarket reports a change.
      if (marketId.HasValue && watchlist.TryAddMarket(await _marketsRepository.GetMarketById(new MarketId(marketId.Value), token))) {
        await _watchlistsRepository.SaveWatchlist(watchlist, token);
      }
      if (notify) {
        // Position in the DisplayOrder-sorted list, e.g. 2 when the new watchlist sorts third. It
        // is -1 if the id was missing from the reload.
        var index = watchlists.Select(w => w.Id).ToList().IndexOf(watchlist.Id);
        _mvxMessenger.Publish(new WatchlistsCollectionImmediateChangedMessage(this, watchlists, ImmediateChangeType.CreateWatchlist, index));
      }
      return watchlist.Id;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task<IList<IWatchlist>> GetWatchlistsAsync(
      bool refreshLocalCache
      , bool canCreateDefaultWatchlist
      , CancellationToken token
    ) {
      // A user left with no watchlist gets one (named by the localization key DefaultWatchlistName) where the caller allows it.
      await _semaphoreSlim.WaitAsync(token);
      // WaitAsync sits before the try, so a cancelled wait throws without releasing. Once the slot
      // is acquired, the finally frees it on every path, exceptions included.
      try {
        var watchlists = await _watchlistsRepository.GetAll(token, refreshLocalCache);
        // A default is made only when allowed and the list is empty. If the create returns id 0,
        // the empty list stays the result. Otherwise the list is reloaded with refresh on so the
        // new watchlist appears.
        if (canCreateDefaultWatchlist && watchlists.Count == 0
            && (await _watchlistsRepository.CreateWatchlist(_localizationProvider["DefaultWatchlistName"], token)).Id != 0) {
          watchlists = await _watchlistsRepository.GetAll(token, true);
        }
        // Sorted into a new list, which callers index by position and keep after the slot is
        // released.
        return watchlists.OrderBy(w => w.DisplayOrder).ToList();
      } finally {
        _semaphoreSlim.Release();
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task<int> CreateNewWatchlistAsync(
      string watchlistName
      , CancellationToken token
      , int marketId
    ) {
      return await CreateAndPublishAsync(watchlistName, marketId, true, token);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task<int> CreateWatchlistFromPortfolioAsync(
      string watchlistName
      , CancellationToken token
      , bool notify
    ) {
      return await CreateAndPublishAsync(watchlistName, null, notify, token);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task EditWatchlistAsync(
      int watchlistId
      , string newName
      , CancellationToken token
    ) {
      // An unknown id (null) ends the call with no save and no message.
      var watchlist = _watchlistsRepository.GetById(watchlistId);
      if (watchlist == null) {
        return;
      }
      watchlist.Name = newName;
      await _watchlistsRepository.SaveWatchlist(watchlist, token);
      _mvxMessenger.Publish(new WatchlistRenamedMessage(this, watchlistId, newName));
    }
    

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task UpdateWatchlistsOrderAsync(
      Dictionary<int, int> watchlistsIdsAndDisplayOrders
      , CancellationToken token
    ) {
      // Saves only watchlists whose order actually changes; ids missing from the dictionary keep
      // their order. Example: {7:0, 9:1} over watchlist 7 at order 1 and watchlist 9 at order 1
      // saves only 7.
      var watchlists = await GetWatchlistsAsync(false, false, token);
      foreach (var watchlist in watchlists) {
        if (watchlistsIdsAndDisplayOrders.TryGetValue(watchlist.Id, out var displayOrder) && watchlist.DisplayOrder != displayOrder) {
          watchlist.DisplayOrder = displayOrder;
          await _watchlistsRepository.SaveWatchlist(watchlist, token);
        }
      }
      // Re-sorted because the loop changed orders on a list that was sorted before it ran.
      PublishImmediateUpdatedAllWatchlists(watchlists.OrderBy(w => w.DisplayOrder).ToList());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task UpdateMarketsOrderInWatchlistAsync(
      int watchlistId
      , Dictionary<int, int> marketsIdsAndDisplayOrders
      , CancellationToken token
    ) {
      var watchlist = _watchlistsRepository.GetById(watchlistId);
      if (watchlist == null) {
        return;
      }
      // Keys are wrapped as MarketId for ReorderMarkets. The watchlist is saved even if no order
      // changed, and no message is published.
      watchlist.ReorderMarkets(marketsIdsAndDisplayOrders.ToDictionary(p => new MarketId(p.Key), p => p.Value));
      await _watchlistsRepository.SaveWatchlist(watchlist, token);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task<bool> RemoveWatchlist(
      int watchlistId
      , CancellationToken token
    ) {
      var watchlists = await GetWatchlistsAsync(false, false, token);
      // The index is taken before the delete, from the same list the message carries, which gives
      // subscribers the removed entry's old position. A failed delete returns false with no cache
      // invalidation and no message.
      var index = watchlists.Select(w => w.Id).ToList().IndexOf(watchlistId);
      if (!await _watchlistsRepository.DeleteWatchlist(watchlistId, token)) {
        return false;
      }
      _watchlistsRepository.InvalidateCache();
      // A watchlist missing from that list gets no collection message, but WatchlistDeletedMessage
      // is still sent.
      if (index >= 0) {
        _mvxMessenger.Publish(new WatchlistsCollectionImmediateChangedMessage(this, watchlists, ImmediateChangeType.RemoveWatchlist, index));
      }
      _mvxMessenger.Publish(new WatchlistDeletedMessage(this, watchlistId));
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void InvalidateCache() {
      _watchlistsRepository.InvalidateCache();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task UpdateWatchlistsWithMarketChangesAsync(
      int marketId
      , int[] watchlistsToAdd
      , int[] watchlistsToRemove
      , CancellationToken token
    ) {
      var market = await _marketsRepository.GetMarketById(new MarketId(marketId), token);
      var watchlists = await GetWatchlistsAsync(false, false, token);
      foreach (var watchlist in watchlists) {
        // A watchlist in both arrays gets the add, then the remove. Each && keeps its Try call
        // from running for ids not in that call's array. The watchlist is saved if either call
        // reports a change.
        var changed = watchlistsToAdd.Contains(watchlist.Id) && watchlist.TryAddMarket(market);
        changed |= watchlistsToRemove.Contains(watchlist.Id) && watchlist.TryRemoveMarket(new MarketId(marketId));
        if (changed) {
          await _watchlistsRepository.SaveWatchlist(watchlist, token);
        }
      }
      // Checks every watchlist in the edited list, including ones named in neither array.
      var isOnAnyWatchlist = watchlists.Any(w => w.HasMarket(market.Id));
      _mvxMessenger.Publish(new MarketOnWatchlistChangedMessage(this, market, isOnAnyWatchlist, watchlistsToAdd, watchlistsToRemove));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task<IMarketMembershipAggregate> GetMarketsWatchlistsAndSuggestedWatchlistAsync(
      int marketId
      , CancellationToken token
    ) {
      return default;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void PublishImmediateUpdatedAllWatchlists(IList<IWatchlist> watchlists) =>
      _mvxMessenger.Publish(new WatchlistsCollectionImmediateChangedMessage(this, watchlists, ImmediateChangeType.UpdatedAllWatchlists, -1));
  }
}
