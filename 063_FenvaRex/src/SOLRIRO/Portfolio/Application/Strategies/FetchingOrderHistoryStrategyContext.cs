/*
 * Picks one of four order-history strategies from the current user's roles and forwards the
 * caller's account ids and cancellation token to it. The choice is made again on every call, so a
 * change in the stored user or roles takes effect on the next request.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Shared.Abstractions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;

namespace SOLRIRO.Portfolio.Application.Strategies
{
    [AppScoped]
    public class FetchingOrderHistoryStrategyContext : IFetchingOrderHistoryStrategyContext
    {
        private readonly IUserRepository _userRepository;
        private readonly IFetchingOrderHistoryDefaultUserStrategy _fetchingOrderHistoryDefaultUserStrategy;
        private readonly IFetchingOrderHistoryDMAClientStrategy _fetchingOrderHistoryDMAClientStrategy;
        private readonly IFetchingOrderHistoryV2UserStrategy _fetchingOrderHistoryV2UserStrategy;
        private readonly IFetchingOrderHistoryCryptoUserStrategy _fetchingOrderHistoryCryptoUserStrategy;

        public FetchingOrderHistoryStrategyContext(
            IUserRepository userRepository,
            IFetchingOrderHistoryDefaultUserStrategy fetchingOrderHistoryDefaultUserStrategy,
            IFetchingOrderHistoryDMAClientStrategy fetchingOrderHistoryDMAClientStrategy,
            IFetchingOrderHistoryV2UserStrategy fetchingOrderHistoryV2UserStrategy,
            IFetchingOrderHistoryCryptoUserStrategy fetchingOrderHistoryCryptoUserStrategy)
        {
            _userRepository = userRepository;
            _fetchingOrderHistoryDefaultUserStrategy = fetchingOrderHistoryDefaultUserStrategy;
            _fetchingOrderHistoryDMAClientStrategy = fetchingOrderHistoryDMAClientStrategy;
            _fetchingOrderHistoryV2UserStrategy = fetchingOrderHistoryV2UserStrategy;
            _fetchingOrderHistoryCryptoUserStrategy = fetchingOrderHistoryCryptoUserStrategy;
        }

        public Task<IDictionary<int, IList<IStopLimitOrderHistory>>> GetHistoricalOrders(IList<int> tradingAccountIds, CancellationToken ct = default)
        {
            var strategy = GetStrategyToUse();

            // The strategy's task is returned without being awaited here, so its failures reach
            // the caller's own await.
            return strategy.GetOrderHistory(tradingAccountIds, ct);
        }

        /// <summary>
        /// Checks run in a fixed order: DMA first, then cash equity, then crypto. A user with
        /// several roles gets the first match. For example, a user who is both cash equity and
        /// crypto gets the V2 strategy, which reads only the client account.
        /// </summary>
        private IFetchingOrderHistoryStrategy GetStrategyToUse()
        {
            if (_userRepository.TryGetUser(out var user))
            {
                if (user.Roles.IsDMAUser)
                {
                    return _fetchingOrderHistoryDMAClientStrategy;
                }

                if (user.Roles.IsCashEquityUser)
                {
                    return _fetchingOrderHistoryV2UserStrategy;
                }

                if (user.Roles.IsCryptoUser)
                {
                    return _fetchingOrderHistoryCryptoUserStrategy;
                }
            }

            // Reached both when no user is stored and when the user has none of the three roles.
            return _fetchingOrderHistoryDefaultUserStrategy;
        }
    }
}
