/*
 * Keeps a most-recent-first list of up to five searched market ids for each trading account in
 * markets storage. AddMarketSearch moves or inserts an id at the front and trims the list.
 * GetRecentMarketSearches reads the current account's list, and Clear removes it. Every method
 * does nothing or returns null when no user is available.
 */
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Values;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.Markets.Application.Services.Interfaces;
using SOLRIRO.Markets.Application.Storage;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Markets.Application.Services
{
    public class RecentMarketSearchesService : IRecentMarketSearchesService
    {
        private const int MaxCountOfMarketsVisibleOnRecentSearches = 5;
        
        private readonly IUserRepository _userRepository;
        private readonly IMarketsStorage _marketsStorage;

        public RecentMarketSearchesService(IUserRepository userRepository, IMarketsStorage marketsStorage)
        {
            _userRepository = userRepository;
            _marketsStorage = marketsStorage;
        }

        public void AddMarketSearch(MarketId marketId)
        {
            // The whole dictionary, keyed by trading account code, is read, changed and written
            // back through the storage property.
            var lastMarketSearches = _marketsStorage.LastSearchedMarkets 
                ?? new Dictionary<string, List<MarketId>>();
                
            var newMarketSearch = new List<MarketId>(MaxCountOfMarketsVisibleOnRecentSearches) { marketId };

            // With no user nothing is stored, even though storage was already read.
            if (!_userRepository.TryGetUser(out IUser user)) return;

            if (lastMarketSearches.TryGetValue(user.CurrentTradingAccount.TradingAccountCode, out var marketIdList))
            {
                // Removing the id first prevents duplicates. Adding 7 to [3,7,9] starts from [7],
                // and [3,9] is appended to give [7,3,9]. Adding 6 to [1,2,3,4,5] gives [6,1,2,3,4]
                // after the trim.
                marketIdList.Remove(marketId);
                newMarketSearch.AddRange(marketIdList);
                newMarketSearch = newMarketSearch
                    .Take(MaxCountOfMarketsVisibleOnRecentSearches)
                    .ToList();
            }

            // For an account with no previous list, the stored list is just [marketId].
            lastMarketSearches[user.CurrentTradingAccount.TradingAccountCode] = newMarketSearch;
            _marketsStorage.LastSearchedMarkets = lastMarketSearches;
        }

        public MarketId[] GetRecentMarketSearches()
        {
            var lastMarketSearches = _marketsStorage.LastSearchedMarkets;

            if (lastMarketSearches == null || !_userRepository.TryGetUser(out IUser user))
            {
                // Null, not an empty array, signals no storage or no user; an account with no
                // entry also yields null.
                return null;
            }

            lastMarketSearches.TryGetValue(user.CurrentTradingAccount.TradingAccountCode, out var marketIds);

            return marketIds?.ToArray();
        }

        public void Clear()
        {
            var marketsStorageValue = _marketsStorage.LastSearchedMarkets;
            
            if (marketsStorageValue == null || !_userRepository.TryGetUser(out IUser user))
            {
                return;
            }
            
            // Only the current account's entry is removed, and other accounts keep their recent
            // searches.
            marketsStorageValue.Remove(user.CurrentTradingAccount.TradingAccountCode);
            
            _marketsStorage.LastSearchedMarkets = marketsStorageValue;
        }
    }
}
