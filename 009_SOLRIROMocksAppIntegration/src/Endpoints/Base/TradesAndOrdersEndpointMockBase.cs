/*
 * Implements ITradesAndOrdersEndpoint as a base for mocks. The five V2 calls are left abstract for
 * a subclass to mock or forward, while every other call is passed straight to the endpoint
 * returned by the shared FenvaRexService. State lives in two static properties set through Setup,
 * so all instances share it. A call that reads Endpoint or MockApiAndLsService before Setup throws
 * a NullReferenceException.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Core.Services.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;
using SOLRIRO.Mocks.AppIntegration.Services.Interfaces;

namespace SOLRIRO.Mocks.AppIntegration.Endpoints.Base
{
    public abstract class TradesAndOrdersEndpointMockBase : ITradesAndOrdersEndpoint
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public abstract Task<ApiPlaceOrderResponseDTO> PlaceOrder(OrderV2RequestDTO newOrder, CancellationToken ct = default);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public abstract Task<List<ApiOrderV2DTO>> GetOrdersV2(int clientAccountId, CancellationToken ct = default);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public abstract Task<List<ApiPositionV2DTO>> GetPositionsV2(GetPositionsV2RequestDTO getPositionsV2RequestDTO, CancellationToken ct = default);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public abstract Task<List<ApiTradeHistoryV2DTO>> GetTradeHistoryV2(GetTradeHistoryV2RequestDTO getTradeHistoryV2RequestDTO, CancellationToken ct = default);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public abstract Task<List<ApiOrderHistoryV2DTO>> GetOrderHistoryV2(GetOrderHistoryV2RequestDTO getOrderHistoryV2RequestDTO, CancellationToken ct = default);
        
        /// <summary>
        /// Non-V2 calls are never mocked here. Each delegates with its arguments unchanged,
        /// including the maxResults default of 50 in the two history calls.
        /// </summary>
        public Task<ListActiveOrdersResponseDTO> ListActiveOrders(ListActiveOrdersRequestDTO listActiveOrdersRequestDTO, CancellationToken ct = default) =>
            Endpoint.ListActiveOrders(listActiveOrdersRequestDTO, ct);

        public Task<ListOpenPositionsResponseDTO> ListOpenPositions(int clientAccountId, CancellationToken ct = default) =>
            Endpoint.ListOpenPositions(clientAccountId, ct);

        public Task<GetOrderResponseDTO> GetOrder(int orderId, int clientAccountId, CancellationToken ct = default) =>
            Endpoint.GetOrder(orderId, clientAccountId, ct);

        public Task<ListTradeHistoryResponseDTO> ListTradeHistory(int tradingAccountId, int maxResults = 50, CancellationToken ct = default) =>
            Endpoint.ListTradeHistory(tradingAccountId, maxResults, ct);

        public Task<ListStopLimitOrdersHistoryResponseDTO> ListStopLimitOrdersHistory(int tradingAccountId, int maxResults = 50, CancellationToken ct = default) =>
            Endpoint.ListStopLimitOrdersHistory(tradingAccountId, maxResults, ct);

        public Task<ApiTradeOrderResponseDTO> PlaceTrade(NewTradeOrderRequestDTO newTrade, CancellationToken ct = default) =>
            Endpoint.PlaceTrade(newTrade, ct);

        public Task<ApiTradeOrderResponseDTO> UpdateTrade(UpdateTradeOrderRequestDTO updateTrade, CancellationToken ct = default) =>
            Endpoint.UpdateTrade(updateTrade, ct);

        /// <summary>
        /// This PlaceOrder overload takes a stop-limit request and is separate from the abstract V2
        /// PlaceOrder above; it always goes to Endpoint.
        /// </summary>
        public Task<ApiTradeOrderResponseDTO> PlaceOrder(NewStopLimitOrderRequestDTO newOrder, CancellationToken ct = default) =>
            Endpoint.PlaceOrder(newOrder, ct);

        public Task<ApiTradeOrderResponseDTO> UpdateOrder(UpdateStopLimitOrderRequestDTO updateOrder, CancellationToken ct = default) =>
            Endpoint.UpdateOrder(updateOrder, ct);

        public Task<ApiTradeOrderResponseDTO> CancelOrder(CancelOrderRequestDTO cancelOrder, CancellationToken ct = default) =>
            Endpoint.CancelOrder(cancelOrder, ct);

        /// <summary>
        /// Static, so one value serves every instance and every subclass; it is written only by
        /// Setup.
        /// </summary>
        protected static IFenvaRexService FenvaRexService { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
        protected static IMockApiAndLsService MockApiAndLsService { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
        /// <summary>
        /// Resolved on each access rather than cached, so it reflects whatever endpoint
        /// FenvaRexService returns at call time.
        /// </summary>
        protected static ITradesAndOrdersEndpoint Endpoint => FenvaRexService.GetEndpoint<ITradesAndOrdersEndpoint>();

        /// <summary>
        /// Called from the DI initializer in MocksModule; calling it again replaces both values for
        /// all instances.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Setup(IFenvaRexService fenvaRexService, IMockApiAndLsService mockApiAndLsService)
        {
            FenvaRexService = fenvaRexService;
            MockApiAndLsService = mockApiAndLsService;
        }
    }
}
