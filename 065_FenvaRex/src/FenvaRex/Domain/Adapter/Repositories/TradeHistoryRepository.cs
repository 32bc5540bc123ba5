/*
 * Passes trade history requests through to the trades and orders endpoint and returns its DTOs
 * unmapped. The first call lists by trading account; the V2 call pages by client account.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;

namespace FenvaRex.Domain.Adapter.Repositories;

public class TradeHistoryRepository(ITradesAndOrdersEndpoint tradesAndOrdersEndpoint) : ITradeHistoryRepository
{
    private readonly ITradesAndOrdersEndpoint _tradesAndOrdersEndpoint = tradesAndOrdersEndpoint;

    public Task<ListTradeHistoryResponseDTO> GetTradeHistoryFromApi(int tradingAccountId, int maxResults, CancellationToken ct = default) =>
        _tradesAndOrdersEndpoint.ListTradeHistory(tradingAccountId, maxResults, ct);

    /// <summary>
    /// maxResults becomes the request's page size.
    /// </summary>
    public Task<List<ApiTradeHistoryV2DTO>> GetTradeHistoryV2FromApi(int clientAccountId, int maxResults, CancellationToken ct = default) =>
        _tradesAndOrdersEndpoint.GetTradeHistoryV2(new GetTradeHistoryV2RequestDTO { ClientAccountId = clientAccountId, PageSize = maxResults }, ct);
}
