/*
 * Loads the trade history of the current client account through the repository's V2 API call. It
 * converts the returned DTOs into trade history models with the shared factory and wraps them in a
 * one-entry dictionary.
 */
namespace SOLRIRO.Portfolio.Application.Strategies;

using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using global::FenvaRex.Domain.Adapter.Factories.Interfaces;
using global::FenvaRex.Domain.Models.Interfaces;
using global::FenvaRex.Domain.Repositories.Interfaces;
using global::FenvaRex.Domain.Services.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;
using SOLRIRO.FenvaRex.Common;

[SingleInstanceIoCRegistration]
public class FetchingTradeHistoryCashEquityUserStrategy : FetchingTradeHistoryStrategyBase<List<ApiTradeHistoryV2DTO>>,
    IFetchingTradeHistoryCashEquityUserStrategy
{
    public FetchingTradeHistoryCashEquityUserStrategy(
        ITradeHistoryRepository tradeHistoryRepository,
        ITradeHistoryFactory tradeHistoryFactory,
        IUserAccountIdsProvider userAccountIdsProvider)
        : base(tradeHistoryRepository, tradeHistoryFactory, userAccountIdsProvider)
    {
    }

    /// <summary>
    /// The single key is the current client account id from the provider. maxResults, 100 by
    /// default, is forwarded to the repository call.
    /// </summary>
    public async Task<IDictionary<int, IList<ITradeHistory>>> GetTradeHistory(
        IList<int> tradingAccountIds,
        int maxResults = 100,
        CancellationToken ct = default)
    {
        var clientAccountId = UserAccountIdsProvider.GetCurrentClientAccountId();
        var ordersDTO = await FetchTradeHistoryDTO(clientAccountId, maxResults, ct);
        // The factory is awaited after the fetch because it needs the full DTO list. The same
        // token is passed so both steps can be cancelled.
        var orders = await TradeHistoryFactory.Create(ordersDTO, ct);

        return new Dictionary<int, IList<ITradeHistory>>
        {
            { clientAccountId, orders }
        };
    }

    private Task<List<ApiTradeHistoryV2DTO>> FetchTradeHistoryDTO(
        int clientAccountId,
        int maxResults = 100,
        CancellationToken ct = default)
    {
        return TradeHistoryRepository.GetTradeHistoryV2FromApi(
            clientAccountId,
            maxResults,
            ct);
    }
}
