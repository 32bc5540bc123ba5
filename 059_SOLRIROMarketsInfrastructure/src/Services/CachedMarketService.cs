/*
 * Keeps fetched market information in a ConcurrentDictionary keyed by market id, and mirrors it to
 * local storage under the key "CachedMarkets". When memory is empty, lookups by a list of ids,
 * saves and the id listing first fill it from storage, so stored entries survive a restart. Each
 * saved entry gets an expiry of now plus MaxAge, which comes from a configured hour count with a
 * two-hour fallback. Each save writes a full snapshot of memory to storage in a background task,
 * and a lock keeps those writes from overlapping with Clear. Price lookups and price updates work
 * on memory only.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Interfaces.Plugins;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using NLog;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Common.Exceptions;
using SOLRIRO.FenvaRex.Common.Providers;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO;
using SOLRIRO.FenvaRex.Endpoints.Market.DTO.Response;
using SOLRIRO.Markets.Infrastructure.Models;
using SOLRIRO.Shared.Abstractions.Storage;

namespace SOLRIRO.Markets.Infrastructure.Services;

[SingleInstanceIoCRegistration]
public class CachedMarketService : ICachedMarketsService, ILocalStorageCachedItemsService<CachedApiMarketInformationDto>
{
    /// <summary>
    /// Fallback age, used when the configured value is negative.
    /// </summary>
    private const int DefaultCacheMaxAgeInHours = 2;

    private static readonly Logger AnotarLogger =
        LogManager.GetLogger("SOLRIRO.Markets.Infrastructure.Services.CachedMarketService");
    
    private readonly IInterestingItemsPlugin _interestingItemsPlugin;
    private readonly IStorage _storage;
    private readonly ITaskFactory _taskFactory;
    
    private readonly string _errorMessage = $"Missing MarketCacheMaxAgeInHours. " +
                                            $"Default value used. ({DefaultCacheMaxAgeInHours}h) ";
    /// <summary>
    /// Serializes storage writes, so a background dump and Clear never write at the same time.
    /// </summary>
    private readonly object _storageLock = new();

    /// <summary>
    /// Set after the first fallback, so the missing-value error is logged once per instance.
    /// </summary>
    private bool _loggedMissingKVPForMarketCacheMaxAge;

    /// <summary>
    /// Not readonly, because LoadStorageCacheIntoMemory swaps in a new dictionary built from
    /// storage.
    /// </summary>
    private ConcurrentDictionary<int, CachedApiMarketInformationDto> _memoryCache = new();

    public CachedMarketService(
        IInterestingItemsPlugin interestingItemsPlugin,
        IStorage storage, ITaskFactory taskFactory)
    {
        _interestingItemsPlugin = interestingItemsPlugin;
        _storage = storage;
        _taskFactory = taskFactory;
    }

    public string LocalStorageKey => "CachedMarkets";

    public TimeSpan MaxAge
    {
        get
        {
            // Read on every access, so a changed setting applies to the next expiry computed. Zero
            // or more hours is used as is: 5 gives 5h, and 0 sets the expiry equal to the save
            // time. Any negative value falls back to 2h.
            var maxAgeInHours = _interestingItemsPlugin.GetItemAsInt("Mobile_Market_Cache_Max_Age_In_Hours");
            if (maxAgeInHours >= 0)
            {
                return TimeSpan.FromHours(maxAgeInHours);
            }

            LogErrorForMissingKVPForMarketCacheMaxAgeIfRequired();
            return TimeSpan.FromHours(DefaultCacheMaxAgeInHours);
        }
    }

    /// <summary>
    /// Returns <see cref="PricesDTO"/> from the cached markets where key == market id OR
    /// null if no value was found for the given key.
    /// </summary>
    public PricesDTO? GetPriceByMarketId(MarketId marketId)
    {
        // Reads memory only and never loads storage, so until another call has filled the cache
        // this returns null. Expired entries are still returned.
        if (!_memoryCache.TryGetValue((int)marketId, out var cachedMarket))
        {
            return null;
        }

        // Also null when the cached entry carries no market information.
        return cachedMarket.MarketInformationDTO?.Prices;
    }

    /// <summary>
    /// Returns not expired markets based on <see cref="MarketId"/>, excluding the ones that are null or expired.
    /// </summary>
    public IList<CachedApiMarketInformationDto> GetCachedMarketsByIds(MarketId[] marketsIds)
    {
        if (marketsIds == null || !marketsIds.Any())
        {
            return new List<CachedApiMarketInformationDto>();
        }

        // Storage is read only while memory is empty; once memory is filled, storage is no longer
        // consulted here.
        if (!_memoryCache.Any())
        {
            LoadStorageCacheIntoMemory();
        }

        // Walks the ids in request order, so results keep that order. Unknown and expired ids are
        // skipped, and a repeated id yields its entry twice.
        return marketsIds
            .Aggregate(new List<CachedApiMarketInformationDto>(), (acc, t) =>
            {
                if (_memoryCache.TryGetValue((int)t, out var marketValue) &&
                    !marketValue.IsExpired)
                {
                    acc.Add(marketValue);
                }

                return acc;
            });
    }

    /// <summary>
    /// If fetchedMarkets don't exist or are empty nothing is cached.<br/>
    /// Updates the ExpiryTime for the existing in cache items.<br/>
    /// Fully replaces cached items when the market id exist in cache.<br/>
    /// Stores cached items into <see cref="_memoryCache"/>.<br/>
    /// That memoryCache is dumped into the persistence storage.
    /// </summary>
    public void SaveIntoCache(IList<ApiMarketInformationDTO> fetchedMarkets)
    {
        if (fetchedMarkets == null || !fetchedMarkets.Any())
        {
            return;
        }

        // Loading before merging matters: without it, the first save would start from an empty
        // dictionary, and the dump would overwrite storage with only the new markets.
        if (!_memoryCache.Any())
        {
            LoadStorageCacheIntoMemory();
        }

        foreach (var market in fetchedMarkets)
        {
            // Existing entries are changed in place, so references already returned by
            // GetCachedMarketsByIds see the new data and expiry. For example, with MaxAge 2h a
            // save at 10:00 UTC sets the expiry to 12:00 UTC.
            if (_memoryCache.TryGetValue(market.MarketId, out var cachedValue))
            {
                cachedValue.ExpiryTime = DateTimeProvider.UtcNow.Add(MaxAge);
                cachedValue.MarketInformationDTO = market;
            }
            else
            {
                var cachedMarket = CreateCachedMarket(market);
                _memoryCache.TryAdd(market.MarketId, cachedMarket);
            }
        }

        // Runs in the background; the caller does not wait for the write.
        DumpMemoryCacheToStorage();
    }

    public void Clear()
    {
        // Emptying memory alone would not be enough, because the next lookup would reload the old
        // entries from storage. An empty dictionary is therefore stored as well.
        _memoryCache.Clear();
        lock (_storageLock)
        {
            _storage.AddOrUpdateValue(LocalStorageKey, new Dictionary<int, CachedApiMarketInformationDto>());
        }
    }

    public void UpdatePriceByMarketId(MarketId marketId, int auditId, PricesDTO change)
    {
        if (!_memoryCache.TryGetValue((int)marketId, out var cachedMarket))
        {
            return;
        }

        // A change whose audit id equals the entry's PriceAuditId is ignored.
        if (cachedMarket.PriceAuditId == auditId)
        {
            return;
        }

        // As in GetPriceByMarketId, only memory is consulted and unknown ids are ignored. The new
        // prices reach storage when a later SaveIntoCache dumps the whole cache.
        cachedMarket.MarketInformationDTO!.Prices = change;
    }

    public MarketId[] GetAllCachedMarketsIds()
    {
        if (!_memoryCache.Any())
        {
            LoadStorageCacheIntoMemory();
        }
        // Lists the ids of all entries, expired ones included.
        return _memoryCache.Keys.Select(marketId => new MarketId(marketId)).ToArray();
    }

    private void DumpMemoryCacheToStorage()
    {
        // The snapshot is taken when the task runs, not when the dump is requested, so it includes
        // changes made in between.
        _taskFactory.CreateAndRun(() =>
        {
            lock (_storageLock)
            {
                {
                    // Copies into a plain Dictionary, the same type that
                    // LoadStorageCacheIntoMemory reads back.
                    _storage.AddOrUpdateValue(LocalStorageKey, _memoryCache.ToDictionary(x => x.Key, x => x.Value));
                }
            }
        }).FireAndForget();
    }

    /// <summary>
    /// Loads the cached markets from the persistence storage into memory cache
    /// </summary>
    private void LoadStorageCacheIntoMemory()
    {
        // A missing key gives null and leaves the current empty memory cache in place.
        var loadedCache = _storage.GetValueOrDefault<Dictionary<int, CachedApiMarketInformationDto>>(LocalStorageKey, null);
        
        if (loadedCache != null)
        {
            // Replaces the field rather than merging into it.
            _memoryCache = new ConcurrentDictionary<int, CachedApiMarketInformationDto>(loadedCache);
        }
    }

    private CachedApiMarketInformationDto CreateCachedMarket(ApiMarketInformationDTO market)
    {
        return new CachedApiMarketInformationDto
        {
            MarketInformationDTO = market,
            ExpiryTime = DateTimeProvider.UtcNow.Add(MaxAge)
        };
    }

    private void LogErrorForMissingKVPForMarketCacheMaxAgeIfRequired()
    {
        // Only the first fallback is logged.
        if (_loggedMissingKVPForMarketCacheMaxAge)
        {
            return;
        }

        _loggedMissingKVPForMarketCacheMaxAge = true;

        var exception = new CiException(_errorMessage);
        AnotarLogger.Error(exception, _errorMessage);
    }
}
