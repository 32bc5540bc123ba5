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
using SOLRIRO.Watchlists.Contracts.Models;
using SOLRIRO.Markets.Contracts.Repositories;

namespace SOLRIRO.Watchlists.Application.Services {
  public class WatchlistsService : IWatchlistsService {
    private readonly ILocalizationProvider _localizationProvider;
    private readonly IAnalyticsService _analyticsService;
    private readonly IWatchlistsRepository _watchlistsRepository;
    private readonly IMarketsRepository _marketsRepository;
    private readonly ITaskFactory _taskFactory;
    private readonly IMvxMessenger _mvxMessenger;
    private readonly SemaphoreSlim _semaphoreSlim;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public WatchlistsService(
      ILocalizationProvider localizationProvider
      , IAnalyticsService analyticsService
      , IWatchlistsRepository watchlistsRepository
      , IMarketsRepository marketsRepository
      , ITaskFactory taskFactory
      , IMvxMessenger mvxMessenger
    ) { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task<IList<IWatchlist>> GetWatchlistsAsync(
      bool refreshLocalCache
      , bool canCreateDefaultWatchlist
      , CancellationToken token
    ) {
      return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task<int> CreateNewWatchlistAsync(
      string watchlistName
      , CancellationToken token
      , int marketId
    ) {
      return default;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task<int> CreateWatchlistFromPortfolioAsync(
      string watchlistName
      , CancellationToken token
      , bool notify
    ) {
      return default;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task EditWatchlistAsync(
      int watchlistId
      , string newName
      , CancellationToken token
    ) { }
    

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task UpdateWatchlistsOrderAsync(
      Dictionary<int, int> watchlistsIdsAndDisplayOrders
      , CancellationToken token
    ) { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task UpdateMarketsOrderInWatchlistAsync(
      int watchlistId
      , Dictionary<int, int> marketsIdsAndDisplayOrders
      , CancellationToken token
    ) { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task<bool> RemoveWatchlist(
      int watchlistId
      , CancellationToken token
    ) {
      return default;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void InvalidateCache() {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task UpdateWatchlistsWithMarketChangesAsync(
      int marketId
      , int[] watchlistsToAdd
      , int[] watchlistsToRemove
      , CancellationToken token
    ) { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task<IMarketMembershipAggregate> GetMarketsWatchlistsAndSuggestedWatchlistAsync(
      int marketId
      , CancellationToken token
    ) {
      return default;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void PublishImmediateUpdatedAllWatchlists(IList<IWatchlist> watchlists) { }
  }
}
