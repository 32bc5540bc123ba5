/*
 * Chooses a position-fetching strategy from the current user's roles on every call and passes the
 * account ids, result limit and cancellation token straight to it. With no user, callers receive
 * an empty dictionary rather than a null task.
 */
namespace SOLRIRO.Portfolio.Application.Strategies;

using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using global::FenvaRex.Domain.Models.Interfaces;
using global::FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;
using SOLRIRO.FenvaRex.Common;

[SingleInstanceIoCRegistration]
public class FetchingPositionsStrategyContext : IFetchingPositionsStrategyContext
{
    private readonly IUserRepository _userRepository;
    private readonly IFetchingPositionsDefaultUserStrategy _fetchingPositionsDefaultUserStrategy;
    private readonly IFetchingPositionsCashEquityUserStrategy _fetchingPositionsCashEquityUserStrategy;
    private readonly IFetchingPositionsCryptoUserStrategy _fetchingPositionsCryptoUserStrategy;

    public FetchingPositionsStrategyContext(
        IUserRepository userRepository,
        IFetchingPositionsDefaultUserStrategy fetchingPositionsDefaultUserStrategy,
        IFetchingPositionsCashEquityUserStrategy fetchingPositionsCashEquityUserStrategy,
        IFetchingPositionsCryptoUserStrategy fetchingPositionsCryptoUserStrategy)
    {
        _userRepository = userRepository;
        _fetchingPositionsDefaultUserStrategy = fetchingPositionsDefaultUserStrategy;
        _fetchingPositionsCashEquityUserStrategy = fetchingPositionsCashEquityUserStrategy;
        _fetchingPositionsCryptoUserStrategy = fetchingPositionsCryptoUserStrategy;
    }

    public Task<IDictionary<int, IList<IPosition>>> GetPositions(
        IList<int> tradingAccountIds,
        int? maxResults = null,
        CancellationToken ct = default)
    {
        IFetchingPositionsStrategy fetchingPositionsStrategy = GetStrategyToUse();

        // Returns a completed task with an empty dictionary, so callers can await and enumerate it
        // without a null check.
        if (fetchingPositionsStrategy == null)
        {
            return Task.FromResult<IDictionary<int, IList<IPosition>>>(new Dictionary<int, IList<IPosition>>());
        }

        return fetchingPositionsStrategy.GetPositions(tradingAccountIds, maxResults, ct);
    }

    /// <summary>
    /// Cash equity is checked before crypto, so a user with both roles is served by the cash equity
    /// strategy, and a user with neither falls to the default. Returns null only when the
    /// repository yields no user, which the caller turns into an empty result.
    /// </summary>
    private IFetchingPositionsStrategy GetStrategyToUse()
    {
        if (!_userRepository.TryGetUser(out var user))
        {
            return null;
        }

        if (user.Roles.IsCashEquityUser)
        {
            return _fetchingPositionsCashEquityUserStrategy;
        }

        if (user.Roles.IsCryptoUser)
        {
            return _fetchingPositionsCryptoUserStrategy;
        }

        return _fetchingPositionsDefaultUserStrategy;
    }
}
