/*
 * Loads closed-trade history for several trading accounts at once. GetTradeHistory picks the
 * account ids, starts one FetchTradeHistoryDTO task per id, awaits them together, then gathers
 * each account's result under its id. Each task gets a response DTO from the repository and hands
 * it to the factory for mapping.
 */
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Adapter.Helpers;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;

namespace SOLRIRO.Portfolio.Application.Strategies;

public class FetchingTradeHistoryDefaultUserStrategy(
    ITradeHistoryRepository tradeHistoryRepository,
    ITradeHistoryFactory tradeHistoryFactory,
    IUserAccountIdsProvider userAccountIdsProvider
) : FetchingTradeHistoryStrategyBase<ListTradeHistoryResponseDTO>(
    tradeHistoryRepository, tradeHistoryFactory, userAccountIdsProvider
), IFetchingTradeHistoryDefaultUserStrategy
{
    public async Task<IDictionary<int, IList<ITradeHistory>>> GetTradeHistory(
        IList<int> tradingAccountIds,
        int maxResults = 100,
        CancellationToken ct = default
    )
    {
        // Only null falls back to the provider's ids; an empty list is used as given.
        IList<int> accountIds = tradingAccountIds?? UserAccountIdsProvider.GetTradingAccountIds();
        // ToList starts every fetch at once, since each async call runs up to its first await.
        // Each wrapper keeps its account id beside its task so results can be keyed by id.
        List<TaskExecutionWrapper<int, IList<ITradeHistory>>> tradeHistoryTasks = accountIds
            .Select(tradingAccountId =>
                new TaskExecutionWrapper<int, IList<ITradeHistory>>(tradingAccountId,
                    FetchTradeHistoryDTO(tradingAccountId, maxResults, ct))).ToList();

        await tradeHistoryTasks.ExecuteAllAndThrowIfAllFailed();
        return tradeHistoryTasks.ToResultsDictionary();
    }
    // non-exposed ############################################################

    private async Task<IList<ITradeHistory>> FetchTradeHistoryDTO(int tradingAccountId, int maxResults = 100, CancellationToken ct = default)
    {
        // The same token reaches both the repository call and the factory, so cancelling stops
        // either step.
        ListTradeHistoryResponseDTO response = await TradeHistoryRepository.GetTradeHistoryFromApi(tradingAccountId, maxResults, ct);
        return await TradeHistoryFactory.Create(response, ct);
    }
}
