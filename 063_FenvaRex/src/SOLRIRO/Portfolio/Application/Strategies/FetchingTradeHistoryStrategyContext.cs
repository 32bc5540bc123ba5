/*
 * Picks which trade-history strategy serves the current user and forwards the request to it. The
 * choice is made again on every call from the user held by IUserRepository, based on role flags.
 * When no user is available, the call completes at once with an empty dictionary and nothing is
 * fetched.
 */
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Adapter.Helpers;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Portfolio.Application.Strategies
{
    [SingleInstanceIoCRegistration]
    public class FetchingTradeHistoryStrategyContext : IFetchingTradeHistoryStrategyContext
    {
        private readonly IUserRepository _userRepository;
        private readonly IFetchingTradeHistoryDefaultUserStrategy _fetchingTradeHistoryDefaultUserStrategy;
        private readonly IFetchingTradeHistoryCashEquityUserStrategy _fetchingTradeHistoryCashEquityUserStrategy;
        private readonly IFetchingTradeHistoryCryptoUserStrategy _fetchingTradeHistoryCryptoUserStrategy;

        public FetchingTradeHistoryStrategyContext(
            IUserRepository userRepository,
            IFetchingTradeHistoryDefaultUserStrategy fetchingTradeHistoryDefaultUserStrategy,
            IFetchingTradeHistoryCashEquityUserStrategy fetchingTradeHistoryCashEquityUserStrategy,
            IFetchingTradeHistoryCryptoUserStrategy fetchingTradeHistoryCryptoUserStrategy)
        {
            _userRepository = userRepository;
            _fetchingTradeHistoryDefaultUserStrategy = fetchingTradeHistoryDefaultUserStrategy;
            _fetchingTradeHistoryCashEquityUserStrategy = fetchingTradeHistoryCashEquityUserStrategy;
            _fetchingTradeHistoryCryptoUserStrategy = fetchingTradeHistoryCryptoUserStrategy;
        }

        public Task<IDictionary<int, IList<ITradeHistory>>> GetTradeHistory(
            IList<int> tradingAccountIds,
            int maxResults = 100,
            CancellationToken ct = default)
        {
            // Resolved per call rather than cached, so a change of signed-in user or roles takes
            // effect on the next request.
            var strategy = GetStrategyToUse();
            if (strategy == null)
            {
                // Returns an already completed task so callers can await it the same way as a real
                // fetch.
                return Task.FromResult<IDictionary<int, IList<ITradeHistory>>>(
                    new Dictionary<int, IList<ITradeHistory>>());
            }

            // Returns the strategy's task directly without awaiting it, so errors and cancellation
            // come from that task unchanged.
            return strategy.GetTradeHistory(tradingAccountIds, maxResults, ct);
        }

        private IFetchingTradeHistoryStrategy GetStrategyToUse()
        {
            if (!_userRepository.TryGetUser(out var user))
            {
                return null;
            }

            // Checks run in order, so a user flagged as both cash-equity and crypto gets the
            // cash-equity strategy; users with neither flag get the default one.
            return user.Roles switch
            {
                { IsCashEquityUser: true } => _fetchingTradeHistoryCashEquityUserStrategy,
                { IsCryptoUser: true } => _fetchingTradeHistoryCryptoUserStrategy,
                _ => _fetchingTradeHistoryDefaultUserStrategy
            };
        }
    }
}
