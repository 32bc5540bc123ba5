/*
 * Declares asynchronous pairing of order or position DTOs with their markets, giving one
 * OrderWithMarket wrapper per DTO. Three overloads take active-order, V2 position or V2 order
 * lists. Each keeps the DTO type in the result and accepts an optional cancellation token.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Outputs;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;

namespace FenvaRex.Domain.Adapter.Factories.Interfaces
{
    public interface IOrderWithMarketFactory
    {
        Task<IEnumerable<OrderWithMarket<ApiActiveOrderDTO>>> PairOrdersWithMarkets(IList<ApiActiveOrderDTO> activeOrderDtos, CancellationToken cancellationToken = default);
        Task<IEnumerable<OrderWithMarket<ApiPositionV2DTO>>> PairOrdersWithMarkets(IList<ApiPositionV2DTO> activeOrderDtos, CancellationToken cancellationToken = default);
        Task<IEnumerable<OrderWithMarket<ApiOrderV2DTO>>> PairOrdersWithMarkets(IList<ApiOrderV2DTO> activeOrderDtos, CancellationToken cancellationToken = default);
    }
}
