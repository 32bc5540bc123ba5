using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Shared.Logging.Extensions;
using FenvaRex.Shared.Logging.Infrastructure;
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
        
        protected static IFenvaRexService FenvaRexService { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
        protected static IMockApiAndLsService MockApiAndLsService { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }
        protected static ITradesAndOrdersEndpoint Endpoint { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Setup(IFenvaRexService fenvaRexService, IMockApiAndLsService mockApiAndLsService)
        {
            FenvaRexService = fenvaRexService;
            MockApiAndLsService = mockApiAndLsService;
        }
    }
}
