/*
 * Forwards trade and order calls to an endpoint resolved from a shared service, and leaves the V2
 * order overload to subclasses. Both services are static, so every instance and subclass shares
 * them. Setup must run before any call: until then FenvaRexService is null and resolving Endpoint
 * throws.
 */
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Core.Services.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;
using SOLRIRO.Mocks.AppIntegration.Services.Interfaces;

namespace SOLRIRO.Mocks.AppIntegration.Endpoints.Base
{
	public abstract class PlaceTradesAndOrdersEndpointMockBase : IPlaceTradesAndOrdersEndpoint
	{
		protected static IFenvaRexService FenvaRexService { get;private set; }
		
		protected static IMockApiAndLsService MockApiAndLsService { get; private set; }

		/// <summary>
		/// Resolved again on each access rather than cached, so it follows whatever service Setup
		/// last stored.
		/// </summary>
		protected static IPlaceTradesAndOrdersEndpoint Endpoint => FenvaRexService.GetEndpoint<IPlaceTradesAndOrdersEndpoint>();
		
		public Task<ApiTradeOrderResponseDTO> PlaceTrade(NewTradeOrderRequestDTO newTrade, CancellationToken ct = default(CancellationToken))
		{
			return Endpoint.PlaceTrade(newTrade, ct);
		}

		public Task<ApiTradeOrderResponseDTO> PlaceOrder(NewStopLimitOrderRequestDTO newOrder, CancellationToken ct = default(CancellationToken))
		{
			return Endpoint.PlaceOrder(newOrder, ct);
		}

		public abstract Task<ApiPlaceOrderResponseDTO> PlaceOrder(OrderV2RequestDTO newOrder, CancellationToken ct = default(CancellationToken));

		/// <summary>
		/// Each call overwrites both services for every instance, so the last call wins.
		/// </summary>
		public static void Setup(IFenvaRexService fenvaRexService, IMockApiAndLsService mockApiAndLsService)
		{
			FenvaRexService = fenvaRexService;
			MockApiAndLsService = mockApiAndLsService;
		}
	}
}
