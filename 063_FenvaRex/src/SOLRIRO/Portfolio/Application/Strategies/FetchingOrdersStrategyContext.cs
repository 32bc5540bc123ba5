/*
 * Picks an order-fetching strategy from the current user's roles and forwards the request to it
 * unchanged. The strategy is chosen again on each call, so a change in the user returned by the
 * repository takes effect on the next request.
 */
namespace SOLRIRO.Portfolio.Application.Strategies;

using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using global::FenvaRex.Domain.Adapter.Factories.Interfaces;
using global::FenvaRex.Domain.Models.Interfaces;
using global::FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;

public class FetchingOrdersStrategyContext : IFetchingOrdersStrategyContext
{
    private readonly IUserRepository _userRepository;
    private readonly IFetchingOrdersDefaultUserStrategy _fetchingOrdersDefaultUserStrategy;
    private readonly IFetchingOrdersCashEquityUserStrategy _fetchingOrdersCashEquityUserStrategy;
    private readonly IFetchingOrdersDMAClientStrategy _fetchingOrdersDMAClientStrategy;

    public FetchingOrdersStrategyContext(
        IUserRepository userRepository,
        IFetchingOrdersDefaultUserStrategy fetchingOrdersDefaultUserStrategy,
        IFetchingOrdersCashEquityUserStrategy fetchingOrdersCashEquityUserStrategy,
        IFetchingOrdersDMAClientStrategy fetchingOrdersDMAClientStrategy)
    {
        _userRepository = userRepository;
        _fetchingOrdersDefaultUserStrategy = fetchingOrdersDefaultUserStrategy;
        _fetchingOrdersCashEquityUserStrategy = fetchingOrdersCashEquityUserStrategy;
        _fetchingOrdersDMAClientStrategy = fetchingOrdersDMAClientStrategy;
    }

    /// <summary>
    /// When no user is available, the result is an already completed task holding an empty
    /// dictionary, and no strategy or repository is called.
    /// </summary>
    public Task<IDictionary<int, IList<IOrder>>> GetActiveOrders(
        IList<int> tradingAccountId,
        int? maxResults = null,
        CancellationToken ct = default)
    {
        IFetchingOrdersStrategy fetchingOrdersStrategy = GetStrategyToUse();

        if (fetchingOrdersStrategy == null)
        {
            return Task.FromResult<IDictionary<int, IList<IOrder>>>(new Dictionary<int, IList<IOrder>>());
        }

        return fetchingOrdersStrategy.GetActiveOrders(tradingAccountId, maxResults, ct);
    }

    /// <summary>
    /// Roles are checked in a fixed order: DMA first, then cash equity, then the default. A user
    /// holding both the DMA and cash equity roles therefore gets the DMA strategy. Null means no
    /// user could be read.
    /// </summary>
    private IFetchingOrdersStrategy GetStrategyToUse()
    {
        if (!_userRepository.TryGetUser(out var user))
        {
            return null;
        }

        if (user.Roles.IsDMAUser)
        {
            return _fetchingOrdersDMAClientStrategy;
        }

        if (user.Roles.IsCashEquityUser)
        {
            return _fetchingOrdersCashEquityUserStrategy;
        }

        return _fetchingOrdersDefaultUserStrategy;
    }
}
