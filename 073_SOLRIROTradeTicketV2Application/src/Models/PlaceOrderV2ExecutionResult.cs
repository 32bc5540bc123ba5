/*
 * Immutable pair of a place-order response and the execution result that goes with it, both set
 * once in the constructor.
 */
using FenvaRex.Mobile.Core.Enums.TradeV2;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;

namespace SOLRIRO.TradeTicketV2.Application.Models
{
    public class PlaceOrderV2ExecutionResult : IPlaceOrderV2ExecutionResult
    {
        public IPlaceOrderV2Response PlaceOrderV2Response { get; }

        public OrderV2ExecutionResult OrderV2ExecutionResult { get; }

        public PlaceOrderV2ExecutionResult(
            IPlaceOrderV2Response placeOrderV2Response,
            OrderV2ExecutionResult orderV2ExecutionResult)
        {
            PlaceOrderV2Response = placeOrderV2Response;
            OrderV2ExecutionResult = orderV2ExecutionResult;
        }
    }
}
