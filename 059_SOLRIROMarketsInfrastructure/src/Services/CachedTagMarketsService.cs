/*
 * Caches, per tag id, the ids of the markets fetched for that tag, keeping one entry per client
 * account of the signed-in user under the storage key "MarketsTag". Each call reads the whole tag
 * dictionary from storage and writes it back, and no copy is kept in memory. Entries use the same
 * MaxAge as the market cache. Without a signed-in user, nothing is read or saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using SOLRIRO.FenvaRex.Common.Providers;
using SOLRIRO.Markets.Infrastructure.Models;
using SOLRIRO.Shared.Abstractions.Storage;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Markets.Infrastructure.Services;

[SingleInstanceIoCRegistration]
public class CachedTagMarketsService : ICachedTagMarketsService, ILocalStorageCachedItemsService<CachedTagMarketsInfo>
{
    private readonly ICachedMarketsService _cachedMarketsService;
    private readonly IStorage _storage;
    private readonly IUserRepository _userRepository;

    public CachedTagMarketsService(IStorage storage,
        ICachedMarketsService cachedMarketsService, 
        IUserRepository userRepository)
    {
        _storage = storage;
        _cachedMarketsService = cachedMarketsService;
        _userRepository = userRepository;
    }

    /// <summary>
    /// Shares the market cache's age setting.
    /// </summary>
    public TimeSpan MaxAge => _cachedMarketsService.MaxAge;

    public string LocalStorageKey => "MarketsTag";
    public CachedTagMarketsInfo? GetCachedTagMarketsInfoByTag(int tagId)
    {
        if (!_userRepository.TryGetUser(out var user))
        {
            return null;
        }
        
        var accountId = user.CurrentClientAccountId;
        var dic = _storage.GetValueOrDefault<Dictionary<int, List<CachedTagMarketsInfo>>>(LocalStorageKey, null);
        if (dic is null || !dic.TryGetValue(tagId, out var result))
        {
            return null;
        }

        // Expiry is not checked here. The result is null when storage has no dictionary, the tag
        // has no list, or this account has no entry.
        var myCachedInfo = result.FirstOrDefault(x => x.ClientAccountId == accountId);

        return myCachedInfo;
    }

    public void SaveIntoCache(int tagId, int maxResults, MarketId[] fetchedMarketsIds)
    {
        if (!_userRepository.TryGetUser(out var user))
        {
            return;
        }
        
        var accountId = user.CurrentClientAccountId;

        // A missing key starts a new dictionary, which is written back below.
        var dic = _storage.GetValueOrDefault<Dictionary<int, List<CachedTagMarketsInfo>>>(LocalStorageKey, null) ?? new Dictionary<int, List<CachedTagMarketsInfo>>();
        if (!dic.TryGetValue(tagId, out var cachedTagsInfos))
        {
            // For a new tag, a list holding only this account's entry is created and persisted
            // immediately.
            dic.TryAdd(tagId, new List<CachedTagMarketsInfo>
            {
                CreateCachedTagMarketsInfo(accountId, maxResults, fetchedMarketsIds)
            });
            _storage.AddOrUpdateValue(LocalStorageKey, dic);
            return;
        }
        
        var cachedTagInfo = cachedTagsInfos.FirstOrDefault(x => x.ClientAccountId == accountId);
        if (cachedTagInfo != null)
        {
            // For an existing entry, expiry and requested number are always refreshed, but the ids
            // are replaced only when more are fetched. For example, with 10 ids stored, fetching 5
            // keeps the 10, and fetching 20 stores the 20.
            cachedTagInfo.ExpiryTime = DateTimeProvider.UtcNow.Add(MaxAge);
            cachedTagInfo.RequestedNumber = maxResults;
            if (fetchedMarketsIds.Length > cachedTagInfo.MarketsIds.Count)
            {
                cachedTagInfo.MarketsIds = fetchedMarketsIds;
            }
        }
        else
        {
            // Another account on the same tag gets its own entry in the list.
            cachedTagsInfos.Add(CreateCachedTagMarketsInfo(accountId, maxResults, fetchedMarketsIds));
        }
        
        _storage.AddOrUpdateValue(LocalStorageKey, dic);
    }

    public void Clear()
    {
        // Writes null rather than an empty dictionary; GetCachedTagMarketsInfoByTag returns null
        // in both cases.
        _storage.AddOrUpdateValue(LocalStorageKey, (Dictionary<int, List<CachedTagMarketsInfo>>?)null);
    }

    private CachedTagMarketsInfo CreateCachedTagMarketsInfo(int clientAccountId, int maxResults, MarketId[] marketsIds)
    {
        return new CachedTagMarketsInfo
        {
            RequestedNumber = maxResults,
            ExpiryTime = DateTimeProvider.UtcNow.Add(MaxAge),
            MarketsIds = marketsIds,
            ClientAccountId = clientAccountId
        };
    }
}
