/*
 * Loads positions for the cash-equity user. It does not read the requested trading account ids: it
 * fetches positions for the current client account through the repository's V2 call and returns
 * them keyed by that account id.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Portfolio.Application.Strategies;

[SingleInstanceIoCRegistration]
public class FetchingPositionsCashEquityUserStrategy : FetchingPositionsStrategyBase, IFetchingPositionsCashEquityUserStrategy
{
    public FetchingPositionsCashEquityUserStrategy(IPositionsRepository positionsRepository, IUserAccountIdsProvider userAccountIdsProvider)
        : base(positionsRepository, userAccountIdsProvider) { }

    public async Task<IDictionary<int, IList<IPosition>>> GetPositions(
        IList<int> tradingAccountIds,
        int? maxResults = null,
        CancellationToken ct = default)
    {
        var account = UserAccountIdsProvider.GetCurrentClientAccountId();
        var positions = await PositionsRepository.GetPositionsV2(account, maxResults, ct);
        // The result always holds exactly one entry, so a request for ids [5, 7] by client 100
        // still yields {100: positions}.
        return new Dictionary<int, IList<IPosition>> { { account, positions } };
    }
}
