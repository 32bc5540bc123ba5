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
using SOLRIRO.Watchlists.Domain.Models;
using MapsterMapper;
using System.Collections.Concurrent;
using System.Threading;
using System.Collections.Generic;
using SOLRIRO.ModularisationBucket.Enums;
using SOLRIRO.FenvaRex.Endpoints.Watchlist;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using SOLRIRO.Markets.Contracts.Repositories;

namespace SOLRIRO.Watchlists.Infrastructure.Repositories;

public partial class WatchlistsRepository : IWatchlistsRepository, ICachedDataContainer
{
    private const int DefaultWatchlistDisplayOrder = 0;

    private readonly IWatchlistEndpoint _watchlistEndpoint;
    private readonly IMarketsRepository _marketsRepository;
    private readonly IUserRepository _userRepository;
    private readonly IMapper _mapper;
    private readonly Semaphore _getDataSemaphore;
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

    private void SetWatchlists(IEnumerable<IWatchlist> watchlists)
    {
    }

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
            if (string.IsNullOrWhiteSpace(watchlistName))
                throw new ArgumentException($"{nameof(watchlistName)} cannot be empty");

            var saveResult = await _watchlistEndpoint.SaveWatchlist(new ApiCreateWatchlistRequestDTO
            {
                WatchlistName = watchlistName,
                DisplayOrder = DefaultWatchlistDisplayOrder
            }, token);

            if (token.IsCancellationRequested)
            {
                return CreateEmptyWatchlist();
            }

            watchlist = _mapper.Map<ClientAccountWatchlist>(saveResult.Data);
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

            return deleteWatchlistResponse.IsSuccess;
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
            if (watchlist == null)
                throw new ArgumentException($"{nameof(watchlist)} cannot be NULL");

            await _watchlistEndpoint.SaveWatchlist(new ApiSaveWatchlistRequestDTO
            {
                WatchlistId = watchlist.WatchlistId,
                WatchlistName = watchlist.WatchlistName,
                DisplayOrder = watchlist.DisplayOrder,
            }, token);
        }
        catch (Exception)
        {
        }
    }

    private async Task<IList<IWatchlist>> LoadWatchlists(CancellationToken token = default)
    {
        var result = await _watchlistEndpoint.ListWatchlist(new ApiListWatchlistRequestDTO(), token);
        return await ProcessCALWatchlists(result.Data, token);
    }

    private async Task<IList<IWatchlist>> ProcessCALWatchlists(IList<ClientAccountWatchlist> watchlists, CancellationToken token = default)
    {
        await ProcessCALWatchlistMarkets(watchlists.SelectMany(x => x.WatchlistMarkets).ToList(), token);

        return new List<IWatchlist>(_watchlists.Values);
    }

    /// <summary>
    /// Process CIL watchlists items. Convert CIL entity to IWatchlistMarket. If watchlists market doesn't exists, watchlist market is empty.
    /// </summary>
    private async Task<Dictionary<int, IList<IWatchlistMarket>>> ProcessCALWatchlistMarkets(IList<ClientAccountWatchlistItem> watchlistsItems, CancellationToken cancellationToken = default)
    {
        var marketsGroupedByWatchlistsIds = new Dictionary<int, IList<IWatchlistMarket>>();
        foreach (var marketsGroupedByWatchlistId in watchlistsItems.GroupBy(c => c.WatchlistId))
        {
            var watchlistId = marketsGroupedByWatchlistId.Key;
            var marketsIds = marketsGroupedByWatchlistId.Select(ci => ci.MarketId).ToList();

            var marketsAggregate = await _marketsRepository.GetByMarketIds(marketsIds, true, cancellationToken);

            var watchlistAggregate = _watchlists[watchlistId];
            var watchlistMarkets = new List<IWatchlistMarket>();

            for (var i = 0; i < marketsAggregate.Count; i++)
            {
                var marketAggregate = marketsAggregate[i];

                var watchlistItem = new ClientAccountWatchlistItem(watchlistId, marketAggregate);
                var watchlistGroupItemDisplayOrderInFromCIL = marketsGroupedByWatchlistId.FirstOrDefault(d => d.MarketId == marketAggregate.MarketId)?.WatchlistMarketDisplayOrder;

                watchlistItem.UpdateDisplayOrder(watchlistGroupItemDisplayOrderInFromCIL ?? i);

                watchlistAggregate.AddOrUpdate(watchlistItem);
                watchlistMarkets.Add(watchlistItem);
            }

            marketsGroupedByWatchlistsIds.Add(watchlistId, watchlistMarkets);
        }

        return marketsGroupedByWatchlistsIds;
    }

    public void InvalidateCache()
    {
    }
}
