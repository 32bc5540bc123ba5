/*
 * Gathers positions for a crypto user across several accounts and returns them keyed by account
 * id. The requested ids are used, or the provider's trading account ids when none are given, and
 * the crypto trading account is removed from that set. One open-positions call is started per
 * remaining id, and a V2 call for the client account is always added. All calls are awaited
 * together before the wrappers are turned into the result dictionary.
 */
using System.Linq;
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Adapter.Helpers;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Portfolio.Application.Strategies;

[SingleInstanceIoCRegistration]
public class FetchingPositionsCryptoUserStrategy : FetchingPositionsStrategyBase, IFetchingPositionsCryptoUserStrategy
{
    public FetchingPositionsCryptoUserStrategy(IPositionsRepository positionsRepository, IUserAccountIdsProvider userAccountIdsProvider)
        : base(positionsRepository, userAccountIdsProvider) { }

    public async Task<IDictionary<int, IList<IPosition>>> GetPositions(
        IList<int> tradingAccountIds,
        int? maxResults = null,
        CancellationToken ct = default)
    {
        var clientAccountId = UserAccountIdsProvider.GetCurrentClientAccountId();
        var cryptoTradingAccountId = UserAccountIdsProvider.GetTradingAccountId(AccountType.Crypto);

        // The client id is filtered out only from a supplied list, which stops it being fetched
        // twice with the open-positions call.
        var tradingAccountsToRetrieve = tradingAccountIds?
            .Where(x => x != clientAccountId) ?? UserAccountIdsProvider.GetTradingAccountIds();

        // Each repository call is invoked when ToList runs, so the calls are pending together
        // before the await. Example: ids [10, 20, 100], client 100 and crypto 20 start one call,
        // for 10.
        var positionsTasks = tradingAccountsToRetrieve
            .Where(id => id != cryptoTradingAccountId)
            .Select(tradingAccountId =>
                new TaskExecutionWrapper<int, IList<IPosition>>(
                    tradingAccountId,
                    PositionsRepository.GetOpenPositions(tradingAccountId, maxResults, ct)))
            .ToList();

        positionsTasks.Add(new TaskExecutionWrapper<int, IList<IPosition>>(
                UserAccountIdsProvider.GetCurrentClientAccountId(),
                PositionsRepository.GetPositionsV2(UserAccountIdsProvider.GetCurrentClientAccountId(), maxResults, ct)));

        await positionsTasks.ExecuteAllAndThrowIfAllFailed();
        return positionsTasks.ToResultsDictionary();
    }
}
