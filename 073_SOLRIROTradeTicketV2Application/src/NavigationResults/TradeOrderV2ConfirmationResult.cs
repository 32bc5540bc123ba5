/*
 * Immutable result passed back from the trade order confirmation screen: the place-order response
 * and its execution result, both set once in the constructor.
 */
using FenvaRex.Mobile.Core.Enums.TradeV2;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;

namespace SOLRIRO.TradeTicketV2.Application.NavigationResults
{
    public class TradeOrderV2ConfirmationResult : ITradeOrderV2ConfirmationResult
    {
        public IPlaceOrderV2Response PlaceOrderV2Response { get; }

        public OrderV2ExecutionResult OrderV2ExecutionResult { get; }

        public TradeOrderV2ConfirmationResult(
            IPlaceOrderV2Response placeOrderV2Response,
            OrderV2ExecutionResult orderV2ExecutionResult)
        {
            PlaceOrderV2Response = placeOrderV2Response;
            OrderV2ExecutionResult = orderV2ExecutionResult;
        }
    }
}
