/*
 * Mocks the V2 trades-and-orders calls, deciding on each call from the flags in
 * MockApiAndLsService whether to ask the mock server for a canned response or to forward to the
 * endpoint from FenvaRexService. Both services come from the static state of the base class, so
 * Setup must run first.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;
using SOLRIRO.Mocks.AppIntegration.Endpoints.Base;
using SOLRIRO.Mocks.DataProviders.Extensions;

namespace SOLRIRO.Mocks.AppIntegration.Endpoints
{
    public partial class TradesAndOrdersEndpointMock : TradesAndOrdersEndpointMockBase
    {
        private readonly IUserRepository _userRepository;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TradesAndOrdersEndpointMock(IUserRepository userRepository)
        {
            _userRepository = userRepository;
        }

        /// <summary>
        /// Forwards when V2 mocking is off, or when the order is a simulation and simulation
        /// mocking is off. For example, V2 on, Simulation true and simulations off forwards, while
        /// V2 on and Simulation false mocks.
        /// </summary>
        public override Task<ApiPlaceOrderResponseDTO> PlaceOrder(OrderV2RequestDTO newOrder, CancellationToken ct = default) =>
            !MockApiAndLsService.UseMocksForV2TradesAndOrders || (newOrder.Simulation && !MockApiAndLsService.UseMocksForSimulations)
                ? Endpoint.PlaceOrder(newOrder, ct)
                : MockedAsync<ApiPlaceOrderResponseDTO>(ct);

        /// <summary>
        /// The remaining V2 reads check only UseMocksForV2TradesAndOrders and ignore the simulation
        /// flag.
        /// </summary>
        public override Task<List<ApiOrderV2DTO>> GetOrdersV2(int clientAccountId, CancellationToken ct = default) =>
            MockApiAndLsService.UseMocksForV2TradesAndOrders ? MockedAsync<List<ApiOrderV2DTO>>(ct) : Endpoint.GetOrdersV2(clientAccountId, ct);

        public override Task<List<ApiPositionV2DTO>> GetPositionsV2(GetPositionsV2RequestDTO getPositionsV2RequestDTO, CancellationToken ct = default) =>
            MockApiAndLsService.UseMocksForV2TradesAndOrders ? MockedAsync<List<ApiPositionV2DTO>>(ct) : Endpoint.GetPositionsV2(getPositionsV2RequestDTO, ct);

        public override Task<List<ApiTradeHistoryV2DTO>> GetTradeHistoryV2(GetTradeHistoryV2RequestDTO getTradeHistoryV2RequestDTO, CancellationToken ct = default) =>
            MockApiAndLsService.UseMocksForV2TradesAndOrders ? MockedAsync<List<ApiTradeHistoryV2DTO>>(ct) : Endpoint.GetTradeHistoryV2(getTradeHistoryV2RequestDTO, ct);

        public override Task<List<ApiOrderHistoryV2DTO>> GetOrderHistoryV2(GetOrderHistoryV2RequestDTO getOrderHistoryV2RequestDTO, CancellationToken ct = default) =>
            MockApiAndLsService.UseMocksForV2TradesAndOrders ? MockedAsync<List<ApiOrderHistoryV2DTO>>(ct) : Endpoint.GetOrderHistoryV2(getOrderHistoryV2RequestDTO, ct);

        /// <summary>
        /// CallerMemberName fills endpointName with the name of the calling override, e.g.
        /// GetOrdersV2. The mock server then looks up the response under ITradesAndOrdersEndpoint
        /// plus that name, so renaming an override changes the lookup key.
        /// </summary>
        private static Task<T> MockedAsync<T>(CancellationToken ct, [CallerMemberName] string endpointName = null) =>
            FenvaRexService.GetEndpoint<IMockServerEndpoint>().GetEndpointResponseAsync<T>(nameof(ITradesAndOrdersEndpoint), endpointName, null, ct);
    }
}
