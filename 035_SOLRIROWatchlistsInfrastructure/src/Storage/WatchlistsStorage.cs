/*
 * Remembers the last used watchlist per trading account in secure storage, under a key built from
 * the account id. Both methods run synchronously and return already completed tasks.
 */
using System.Collections.Concurrent;
using FenvaRex.Domain.Repositories.Interfaces;
using Mapster;
using MapsterMapper;
using SOLRIRO.FenvaRex.Endpoints.Watchlist;
using SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO.Request;
using SOLRIRO.Shared.Abstractions.Storage.Secure;
using SOLRIRO.Watchlists.Contracts;
using SOLRIRO.Watchlists.Application.Storage;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Watchlists.Infrastructure.Storage;

public class WatchlistsStorage : IWatchlistsStorage
{
    private readonly ISecureStorage _secureStorage;

    public WatchlistsStorage(ISecureStorage secureStorage) {
        this._secureStorage = secureStorage;
    }

    public Task SetLastUsedWatchlist(int tradingAccountId, int watchlistId)
    {
        _secureStorage.AddOrUpdateValue(LastUsedWatchlistKey(tradingAccountId), watchlistId);
        return Task.CompletedTask;
    }

    public Task<int?> GetLastUsedWatchlist(int tradingAccountId) =>
        Task.FromResult(_secureStorage.GetValueOrDefault<int?>(LastUsedWatchlistKey(tradingAccountId)));

    /// <summary>
    /// The key is the text SetLastUsedWatchlist, an underscore and the account id, so renaming that
    /// method would orphan values already stored.
    /// </summary>
    private static string LastUsedWatchlistKey(int tradingAccountId) => $"{nameof(SetLastUsedWatchlist)}_{tradingAccountId}";
}
