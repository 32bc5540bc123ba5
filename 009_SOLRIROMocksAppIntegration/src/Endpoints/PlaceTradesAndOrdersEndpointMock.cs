/*
 * Places V2 orders either through the real endpoint or through a mock server, depending on two
 * switches. In mock mode it first sends the order's transaction id to the server. It then polls
 * every second until the server returns an action, and maps that action to a placement status.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Repositories.Interfaces;
using Newtonsoft.Json;
using NLog;
using SOLRIRO.FenvaRex.Common.Extensions;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.FenvaRex.Mocks.Common.Enums;
using SOLRIRO.FenvaRex.Mocks.Common.Models;
using SOLRIRO.Mocks.AppIntegration.Endpoints.Base;

namespace SOLRIRO.Mocks.AppIntegration.Endpoints
{
	public class PlaceTradesAndOrdersEndpointMock : PlaceTradesAndOrdersEndpointMockBase
	{
		private static Logger AnotarLogger = LogManager.GetLogger("SOLRIRO.Mocks.AppIntegration.Endpoints.PlaceTradesAndOrdersEndpointMock");
		
		private readonly IUserRepository _userRepository;
		
		public PlaceTradesAndOrdersEndpointMock(IUserRepository userRepository)
		{
			_userRepository = userRepository;
		}
		
		public override async Task<ApiPlaceOrderResponseDTO> PlaceOrder(OrderV2RequestDTO newOrder, CancellationToken ct = default(CancellationToken))
		{
			// A real call happens when V2 mocks are off, or when the order is a simulation and
			// simulation mocks are off. For example, Simulation true with only V2 mocks on goes to
			// the real endpoint.
			if (!MockApiAndLsService.UseMocksForV2TradesAndOrders || (newOrder.Simulation && !MockApiAndLsService.UseMocksForSimulations))
			{
				return await Endpoint.PlaceOrder(newOrder, ct);
			}

			var endpoint = FenvaRexService.GetEndpoint<IMockServerEndpoint>();

			try
			{
				// A missing TransactionId is sent as null together with the current stack trace. A
				// failure is logged and rethrown, so polling never starts.
				await endpoint.SetTransactionId(
					new SetTransactionIdRequest
					{
						TransactionId = newOrder.TransactionId?.ToString(),
						StackTrace = new StackTrace().ToString()
					},
					ct);
			}
			catch (Exception ex)
			{
				AnotarLogger.ErrorException("Method: 'Task<ApiPlaceOrderResponseDTO> PlaceOrder(OrderV2RequestDTO, CancellationToken)'. Line: ~50. " + ex.ToString(), ex);
				throw;
			}
			// wait until the mock Server to prepare for provide APIActions for the clients
			await Task.Delay(1000);

			// The loop exits only by returning or by an exception. Blank replies retry every
			// second with no limit.
			while (true)
			{
				string str = await endpoint.GetApiActions(ct);

				if (str.IsNullOrWhiteSpace())
				{
					// give chance to mock to come back
					await Task.Delay(1000);

					continue;
				}

				// A JSON null gives a null action, which falls to the default branch.
				var action = JsonConvert.DeserializeObject<ActionDetails>(str);

				switch (action?.ActionType)
				{
					case ActionType.PlaceOrderApiAction:
						return new ApiPlaceOrderResponseDTO()
						{
							Status = action.ApiActionStatus == ApiActionStatus.Success ? PlaceOrderStatus.Success : PlaceOrderStatus.Failed
						};
					// Any other action type returns null instead of polling again.
					default:
						return null;
				}
			}
		}
	}
}
