/*
 * Caches preferred quantities per market id, stored in client preferences under one key. Get and
 * Save first await Initialize, which loads the whole dictionary once under a semaphore. Save
 * updates the cache and writes the full dictionary back. Invalidate drops the cache so the next
 * call reloads it.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Services
{
    [SingleInstanceIoCRegistration]
    public class PreferredMarketQuantityService : IPreferredMarketQuantityService
    {
        private const string PreferenceKey = "PREFERRED_MARKET_QUANTITIES";

        private readonly IClientPreferencesRepository _clientPreferencesRepository;
        private readonly SemaphoreSlim _lock = new(1, 1);
        /// <summary>
        /// Null means not loaded yet, or dropped by Invalidate.
        /// </summary>
        private Dictionary<int, decimal> _quantities;

        public PreferredMarketQuantityService(IClientPreferencesRepository clientPreferencesRepository)
        {
            _clientPreferencesRepository = clientPreferencesRepository;
        }

        public async Task<decimal> GetQuantityForMarket(int marketId)
        {
            await Initialize();
            // A market with no saved entry yields 0.
            return _quantities.TryGetValue(marketId, out var quantity) ? quantity : 0;
        }

        public async Task SaveQuantityForMarket(int marketId, decimal quantity)
        {
            await Initialize();
            await _lock.WaitAsync();
            try
            {
                _quantities[marketId] = quantity;
                // Passes a snapshot copy of the dictionary rather than the live instance that
                // later saves keep changing.
                await _clientPreferencesRepository.Save(PreferenceKey, new Dictionary<int, decimal>(_quantities));
            }
            finally
            {
                _lock.Release();
            }
        }

        public Task Invalidate()
        {
            // The next call that awaits Initialize reloads from the repository.
            _quantities = null;
            return Task.CompletedTask;
        }

        public async Task Initialize()
        {
            // Skips the lock once loaded; the ??= below checks again after waiting, so concurrent
            // first calls load only once.
            if (_quantities != null)
                return;

            await _lock.WaitAsync();
            try
            {
                // A missing preference or a null Value starts an empty dictionary.
                _quantities ??= (await _clientPreferencesRepository.Get<Dictionary<int, decimal>>(PreferenceKey))?.Value ?? new Dictionary<int, decimal>();
            }
            finally
            {
                _lock.Release();
            }
        }
    }
}
