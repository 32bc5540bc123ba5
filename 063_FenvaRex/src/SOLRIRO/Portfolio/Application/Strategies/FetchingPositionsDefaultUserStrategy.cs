/*
 * Gathers open positions for a default user across several trading accounts at once and returns
 * them keyed by account id. Each account id becomes a wrapper around its pending repository call.
 * All wrappers are awaited together, and the completed ones are then turned into the result
 * dictionary.
 */
using System.Linq;
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Adapter.Helpers;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Portfolio.Application.Strategies;


[SingleInstanceIoCRegistration]
public class FetchingPositionsDefaultUserStrategy : FetchingPositionsStrategyBase, IFetchingPositionsDefaultUserStrategy
{
    public FetchingPositionsDefaultUserStrategy(IPositionsRepository positionsRepository, IUserAccountIdsProvider userAccountIdsProvider)
        : base(positionsRepository, userAccountIdsProvider) { }

    public async Task<IDictionary<int, IList<IPosition>>> GetPositions(
        IList<int> tradingAccountIds,
        int? maxResults = null,
        CancellationToken ct = default)
    {
        // A null list means all of the user's trading accounts; an empty list is kept as is and
        // starts no calls.
        var tradingAccountsToRetrieve = tradingAccountIds ?? UserAccountIdsProvider.GetTradingAccountIds();

        var positionsTasks = tradingAccountsToRetrieve
            .Select(tradingAccountId =>
                new TaskExecutionWrapper<int, IList<IPosition>>(
                    tradingAccountId,
                    PositionsRepository.GetOpenPositions(tradingAccountId, maxResults, ct)))
            .ToList();

        await positionsTasks.ExecuteAllAndThrowIfAllFailed();
        return positionsTasks.ToResultsDictionary();
    }
}
