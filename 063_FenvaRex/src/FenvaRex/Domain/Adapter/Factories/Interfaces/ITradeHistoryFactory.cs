/*
 * Declares asynchronous conversion of trade-history responses into domain ITradeHistory lists,
 * from either a list response DTO or a list of V2 trade-history DTOs.
 */
using FenvaRex.Domain.Models.Interfaces;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;

namespace FenvaRex.Domain.Adapter.Factories.Interfaces
{
    public interface ITradeHistoryFactory
    {
        Task<IList<ITradeHistory>> Create(ListTradeHistoryResponseDTO tradeHistoryDtos, CancellationToken ct = default);
        Task<IList<ITradeHistory>> Create(IList<ApiTradeHistoryV2DTO> apiTradeHistoryV2Dtos, CancellationToken ct= default);
    }
}
