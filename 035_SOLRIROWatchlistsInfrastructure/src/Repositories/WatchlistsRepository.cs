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
using FenvaRex.Domain.Values;
using SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO;
using SOLRIRO.Markets.Contracts.Repositories;

namespace SOLRIRO.Watchlists.Infrastructure.Repositories;

public partial class WatchlistsRepository : IWatchlistsRepository, ICachedDataContainer
{
    private const int DefaultWatchlistDisplayOrder = 0;

    private readonly IWatchlistEndpoint _watchlistEndpoint;
    private readonly IMarketsRepository _marketsRepository;
    private readonly IUserRepository _userRepository;
    private readonly IMapper _mapper;
    private readonly SemaphoreSlim _getDataSemaphore = new(1, 1);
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

    public IList<IWatchlist> AllWatchlists => (_watchlists?.Values ?? Enumerable.Empty<IWatchlist>()).OrderBy(w => w.DisplayOrder).ToList();

    private void SetWatchlists(IEnumerable<IWatchlist> watchlists)
    {
        _watchlists = new ConcurrentDictionary<int, IWatchlist>(watchlists.Select(w => new KeyValuePair<int, IWatchlist>(w.Id, w)));
        _isInitialized = true;
    }

    public async Task Initialize(IList<ClientAccountWatchlist>? watchlists = null)
    {
        watchlists ??= await LoadWatchlists();
        SetWatchlists(await ProcessCALWatchlists(watchlists));
    }

    public async Task<IList<IWatchlist>> GetAll(CancellationToken token, bool forceRefresh = false)
    {
        await _getDataSemaphore.WaitAsync(token);
        try
        {
            if (!_isInitialized || forceRefresh)
            {
                await Initialize(await LoadWatchlists(token));
            }

            Status = InitializationStatus.Successful;
        }
        catch (Exception) when (!token.IsCancellationRequested)
        {
            Status = InitializationStatus.Error;
        }
        finally
        {
            _getDataSemaphore.Release();
        }

        return AllWatchlists;
    }

    public IWatchlist GetById(int watchlistId) =>
        _watchlists != null && _watchlists.TryGetValue(watchlistId, out var watchlist) ? watchlist : null!;

    public async Task<IWatchlist> CreateWatchlist(string watchlistName, CancellationToken token = default)
    {
        if (string.IsNullOrWhiteSpace(watchlistName))
            throw new ArgumentException($"{nameof(watchlistName)} cannot be empty");

        var watchlist = new Watchlist(0, watchlistName, DefaultWatchlistDisplayOrder, new List<WatchlistMarket>());
        var saveResult = await _watchlistEndpoint.SaveWatchlist(CreateSaveRequest(watchlist), token);

        var created = new Watchlist(saveResult.WatchlistId, watchlistName, DefaultWatchlistDisplayOrder, new List<WatchlistMarket>());
        Watchlists[created.Id] = created;
        return created;
    }

    public async Task SaveWatchlist(IWatchlist watchlist, CancellationToken token)
    {
        if (watchlist == null)
            throw new ArgumentException($"{nameof(watchlist)} cannot be NULL");

        await _watchlistEndpoint.SaveWatchlist(CreateSaveRequest(watchlist), token);
        Watchlists[watchlist.Id] = watchlist;
    }

    public async Task<bool> DeleteWatchlist(int watchlistId, CancellationToken token = default)
    {
        var deleteWatchlistResponse = await _watchlistEndpoint.DeleteWatchlist(new ApiDeleteWatchlistRequestDTO
        {
            ClientAccountId = ClientAccountId,
            WatchlistId = watchlistId
        }, token);

        if (deleteWatchlistResponse.Deleted)
        {
            Watchlists.TryRemove(watchlistId, out _);
        }

        return deleteWatchlistResponse.Deleted;
    }

    public void InvalidateCache()
    {
        _isInitialized = false;
        _watchlists = null;
    }

    private ConcurrentDictionary<int, IWatchlist> Watchlists => _watchlists ??= new ConcurrentDictionary<int, IWatchlist>();

    private int ClientAccountId => _userRepository.TryGetUser(out var user) ? user.CurrentClientAccountId : 0;

    private ApiSaveWatchlistRequestDTO CreateSaveRequest(IWatchlist watchlist) => new()
    {
        ClientAccountId = ClientAccountId,
        Watchlist = new ApiClientAccountWatchlistDTO
        {
            WatchlistId = watchlist.Id,
            WatchlistDescription = watchlist.Name,
            DisplayOrder = watchlist.DisplayOrder,
            Items = watchlist.Markets.Select(m => new ApiClientAccountWatchlistItemDTO
            {
                WatchlistId = watchlist.Id,
                MarketId = m.MarketId,
                DisplayOrder = m.DisplayOrder
            }).ToArray()
        }
    };

    private async Task<IList<ClientAccountWatchlist>> LoadWatchlists(CancellationToken token = default)
    {
        var result = await _watchlistEndpoint.GetAllWatchlists(ClientAccountId, token);
        return _mapper.Map<IList<ClientAccountWatchlist>>(result.ClientAccountWatchlists ?? Array.Empty<ApiClientAccountWatchlistDTO>());
    }

    private async Task<IList<IWatchlist>> ProcessCALWatchlists(IList<ClientAccountWatchlist> watchlists, CancellationToken token = default)
    {
        var marketsIds = watchlists.SelectMany(x => x.Items ?? new List<ClientAccountWatchlistItem>()).Select(x => new MarketId(x.MarketId)).Distinct().ToList();
        var marketsAggregate = marketsIds.Count > 0 ? await _marketsRepository.GetMarketsByIds(marketsIds, token) : null;

        return watchlists.Select(watchlist => (IWatchlist)new Watchlist(
            watchlist.WatchlistId,
            watchlist.WatchlistDescription,
            watchlist.DisplayOrder,
            ProcessCALWatchlistMarkets(watchlist.Items ?? new List<ClientAccountWatchlistItem>(), marketsAggregate))).ToList();
    }

    /// <summary>
    /// Process CIL watchlists items. Convert CIL entity to WatchlistMarket. Items whose market is not found are left out.
    /// </summary>
    private static IList<WatchlistMarket> ProcessCALWatchlistMarkets(IList<ClientAccountWatchlistItem> watchlistsItems, IMarketsAggregate? marketsAggregate) =>
        watchlistsItems
            .OrderBy(item => item.DisplayOrder)
            .Select(item => (market: marketsAggregate?.GetMarketById(new MarketId(item.MarketId)), displayOrder: item.DisplayOrder))
            .Where(x => x.market != null)
            .Select(x => new WatchlistMarket(x.market!, x.displayOrder))
            .ToList();
}
