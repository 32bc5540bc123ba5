/*
 * Keeps an in-memory dictionary of the user's watchlists keyed by id, filled from the watchlist
 * endpoint or from a list given to Initialize. Loading builds each watchlist from its header with
 * no markets and replaces the dictionary. It then groups the items by watchlist id, fetches their
 * markets and adds them in display order. GetAll and GetById read the dictionary, and GetAll
 * reloads when it is unfilled, invalidated or forced. Create, update and delete call the endpoint
 * directly, turn any exception into a fallback result and leave the dictionary untouched.
 */
#nullable enable
using FenvaRex.Domain.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Watchlists.Application.Models;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.Watchlists.Application.Repositories;
using System;
using System.Linq;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO.Request;
using MapsterMapper;
using System.Collections.Concurrent;
using System.Threading;
using System.Collections.Generic;
using SOLRIRO.ModularisationBucket.Enums;
using SOLRIRO.FenvaRex.Endpoints.Watchlist;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO;
using FenvaRex.Domain.Values;

namespace SOLRIRO.Watchlists.Infrastructure.Repositories;

public partial class WatchlistsRepository : IWatchlistsRepository, ICachedDataContainer
{
    private const int DefaultWatchlistDisplayOrder = 0;

    private readonly IWatchlistEndpoint _watchlistEndpoint;
    private readonly IMarketsRepository _marketsRepository;
    private readonly IUserRepository _userRepository;
    private readonly IMapper _mapper;
    private readonly Semaphore _getDataSemaphore;
    /// <summary>
    /// Set only by SetWatchlists. While it is false, GetAll loads from the endpoint instead of
    /// returning the cached values.
    /// </summary>
    private bool _isInitialized;
    private ConcurrentDictionary<int, IWatchlist> _watchlists;

    private InitializationStatus status;
    public WatchlistsRepository(IWatchlistEndpoint watchlistEndpoint, IMarketsRepository marketsRepository, IUserRepository userRepository, IMapper mapper)
    {
        _watchlistEndpoint = watchlistEndpoint;
        _marketsRepository = marketsRepository;
        _userRepository = userRepository;
        _mapper = mapper;
    }

    public InitializationStatus Status
    {
        get => status;
        protected set => status = value;
    }

    public IList<IWatchlist> AllWatchlists
    {
        get;
    }

    /// <summary>
    /// Replaces the whole dictionary rather than merging, so watchlists missing from the new set
    /// disappear. A duplicate id makes ToDictionary throw before anything is replaced.
    /// </summary>
    private void SetWatchlists(IEnumerable<IWatchlist> watchlists)
    {
        _watchlists = new ConcurrentDictionary<int, IWatchlist>(watchlists.ToDictionary(w => w.Id));
        _isInitialized = true;
    }

    /// <summary>
    /// Null loads the watchlists from the endpoint. A supplied list is used as is, but its markets
    /// are still fetched from the markets repository. Exceptions are not caught here.
    /// </summary>
    public async Task Initialize(IList<ClientAccountWatchlist>? watchlists = null)
    {
        if (watchlists == null)
            await LoadWatchlists();
        else
            await ProcessCALWatchlists(watchlists);
    }

    /// <summary>
    /// Returns a new list copied from the cache, so callers can add or remove items without
    /// touching the dictionary. A failed reload yields an empty list.
    /// </summary>
    public async Task<IList<IWatchlist>> GetAll(CancellationToken token, bool forceRefresh = false) =>
        _isInitialized && !forceRefresh ? new List<IWatchlist>(_watchlists.Values) : await GetAllWatchlists(forceRefresh, token);

    /// <summary>
    /// Returns null when nothing has been loaded yet or the id is unknown, despite the non-nullable
    /// return type.
    /// </summary>
    public IWatchlist GetById(int watchlistId) =>
        _watchlists != null && _watchlists.TryGetValue(watchlistId, out var watchlist) ? watchlist : null!;

    public Task SaveWatchlist(IWatchlist watchlist, CancellationToken token) => UpdateWatchlist(watchlist, token);

    private static IWatchlist CreateEmptyWatchlist() => new Watchlist(0, string.Empty, DefaultWatchlistDisplayOrder, new List<WatchlistMarket>());

    public async Task<IList<IWatchlist>> GetAllWatchlists(bool refreshLocalCache = false, CancellationToken token = default)
    {
        try
        {
            var watchlists = await LoadWatchlists(token);

            return watchlists;
        }
        catch (Exception)
        {
            return new List<IWatchlist>();
        }
    }

    public async Task<IWatchlist> CreateWatchlist(string watchlistName, CancellationToken token = default)
    {
        IWatchlist? watchlist;

        try
        {
            // A blank name throws here and is caught below, so the caller gets the empty watchlist
            // with id 0 rather than an exception.
            if (string.IsNullOrWhiteSpace(watchlistName))
                throw new ArgumentException($"{nameof(watchlistName)} cannot be empty");

            var saveResult = await _watchlistEndpoint.SaveWatchlist(new ApiSaveWatchlistRequestDTO
            {
                Watchlist = new ApiClientAccountWatchlistDTO
                {
                    WatchlistDescription = watchlistName,
                    DisplayOrder = DefaultWatchlistDisplayOrder
                }
            }, token);

            // If cancellation is seen after the save returns, the caller still gets the empty
            // placeholder instead of the saved id.
            if (token.IsCancellationRequested)
            {
                return CreateEmptyWatchlist();
            }

            // The new watchlist is not put in the dictionary, so a cached GetAll won't list it
            // until InvalidateCache or a forced refresh.
            watchlist = new Watchlist(saveResult.WatchlistId, watchlistName, DefaultWatchlistDisplayOrder, new List<WatchlistMarket>());
        }
        catch (Exception)
        {
            watchlist = CreateEmptyWatchlist();
        }

        return watchlist!;
    }

    public async Task<bool> DeleteWatchlist(int watchlistId, CancellationToken token = default)
    {
        try
        {
            var deleteWatchlistResponse = await _watchlistEndpoint.DeleteWatchlist(new ApiDeleteWatchlistRequestDTO
            {
                WatchlistId = watchlistId
            }, token);

            // Returns the server's Deleted flag as is. Any exception yields false, and the cached
            // entry stays.
            return deleteWatchlistResponse.Deleted;
        }
        catch (Exception)
        {
            return false;
        }
    }
    
    public async Task UpdateWatchlist(IWatchlist watchlist, CancellationToken token = default)
    {
        try
        {
            // Null throws inside the try and is swallowed like every other failure, so callers
            // can't tell whether the save happened.
            if (watchlist == null)
                throw new ArgumentException($"{nameof(watchlist)} cannot be NULL");

            // Sends the full state: the header plus every market with its id and display order,
            // each item tagged with the watchlist id.
            await _watchlistEndpoint.SaveWatchlist(new ApiSaveWatchlistRequestDTO
            {
                Watchlist = new ApiClientAccountWatchlistDTO
                {
                    WatchlistId = watchlist.Id,
                    WatchlistDescription = watchlist.Name,
                    DisplayOrder = watchlist.DisplayOrder,
                    Items = watchlist.Markets.Select(m => new ApiClientAccountWatchlistItemDTO { WatchlistId = watchlist.Id, MarketId = m.MarketId, DisplayOrder = m.DisplayOrder }).ToArray()
                }
            }, token);
        }
        catch (Exception)
        {
        }
    }

    private async Task<IList<IWatchlist>> LoadWatchlists(CancellationToken token = default)
    {
        // Asks for the items too so markets can be attached. The DTOs are then mapped with Mapster
        // into the same shape Initialize accepts.
        var result = await _watchlistEndpoint.GetWatchlists(new ListWatchlistRequestDTO { IncludeItems = true }, token);
        return await ProcessCALWatchlists(_mapper.Map<IList<ClientAccountWatchlist>>(result.ClientAccountWatchlists), token);
    }

    private async Task<IList<IWatchlist>> ProcessCALWatchlists(IList<ClientAccountWatchlist> watchlists, CancellationToken token = default)
    {
        // Must run before the markets step, which looks up each item's watchlist in this freshly
        // built dictionary. An item whose watchlist id has no header throws KeyNotFoundException
        // there.
        SetWatchlists(watchlists.Select(x => new Watchlist(x.WatchlistId, x.WatchlistDescription, x.DisplayOrder, new List<WatchlistMarket>())));
        // Watchlists with null Items count as having none and keep their empty market list.
        await ProcessCALWatchlistMarkets(watchlists.SelectMany(x => x.Items ?? new List<ClientAccountWatchlistItem>()).ToList(), token);

        return new List<IWatchlist>(_watchlists.Values);
    }

    /// <summary>
    /// Process CIL watchlists items. Convert CIL entity to IWatchlistMarket. If watchlists market doesn't exists, watchlist market is empty.
    /// </summary>
    private async Task<Dictionary<int, IList<WatchlistMarket>>> ProcessCALWatchlistMarkets(IList<ClientAccountWatchlistItem> watchlistsItems, CancellationToken cancellationToken = default)
    {
        var marketsGroupedByWatchlistsIds = new Dictionary<int, IList<WatchlistMarket>>();
        foreach (var marketsGroupedByWatchlistId in watchlistsItems.GroupBy(c => c.WatchlistId))
        {
            var watchlistId = marketsGroupedByWatchlistId.Key;
            var marketsIds = marketsGroupedByWatchlistId.Select(ci => new MarketId(ci.MarketId)).ToList();

            // The markets come back in no set order (cached ones first): they are added in the watchlist's order.
            var marketsAggregate = (await _marketsRepository.GetMarketsByIds(marketsIds, cancellationToken)).GetMarkets()
                .OrderBy(m => marketsGroupedByWatchlistId.FirstOrDefault(d => d.MarketId == m.Id)?.DisplayOrder).ToList();

            var watchlistAggregate = _watchlists[watchlistId];
            var watchlistMarkets = new List<WatchlistMarket>();

            // Example: items with market 7 at order 2 and market 3 at order 0 sort to [3, 7].
            // Market 3 gets order 0, and market 7 keeps order 2 rather than its index 1. The index
            // is used only when no item matches the market's id.
            for (var i = 0; i < marketsAggregate.Count; i++)
            {
                var marketAggregate = marketsAggregate[i];

                var watchlistItem = new WatchlistMarket(marketAggregate, i);
                var watchlistGroupItemDisplayOrderInFromCIL = marketsGroupedByWatchlistId.FirstOrDefault(d => d.MarketId == marketAggregate.Id)?.DisplayOrder;

                watchlistItem.DisplayOrder = watchlistGroupItemDisplayOrderInFromCIL ?? i;

                // Markets go into the aggregate first, then ReorderMarkets applies the collected
                // map from market id to display order.
                watchlistAggregate.TryAddMarket(marketAggregate);
                watchlistMarkets.Add(watchlistItem);
            }

            watchlistAggregate.ReorderMarkets(watchlistMarkets.ToDictionary(m => m.MarketId, m => m.DisplayOrder));
            marketsGroupedByWatchlistsIds.Add(watchlistId, watchlistMarkets);
        }

        return marketsGroupedByWatchlistsIds;
    }

    /// <summary>
    /// Only clears the flag. The dictionary stays, so GetById keeps answering from the old data
    /// until the next GetAll reloads.
    /// </summary>
    public void InvalidateCache()
    {
        _isInitialized = false;
    }
}
