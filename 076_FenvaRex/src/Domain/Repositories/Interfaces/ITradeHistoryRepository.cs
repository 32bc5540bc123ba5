/*
 * Two trade-history queries returning endpoint DTOs: the first keyed by trading account id, the V2
 * one by client account id, both capped by maxResults.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;

namespace FenvaRex.Domain.Repositories.Interfaces;

public interface ITradeHistoryRepository
{
    Task<ListTradeHistoryResponseDTO> GetTradeHistoryFromApi(int tradingAccountId, int maxResults, CancellationToken ct = default);
    Task<List<ApiTradeHistoryV2DTO>> GetTradeHistoryV2FromApi(int clientAccountId, int maxResults, CancellationToken ct = default);
}
