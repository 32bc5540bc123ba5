/*
 * Pairs a V2 place-order response with an execution result, the same two members the confirmation
 * result carries.
 */
using FenvaRex.Mobile.Core.Enums.TradeV2;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;

namespace SOLRIRO.TradeTicketV2.Application.Models;

public interface IPlaceOrderV2ExecutionResult
{
    IPlaceOrderV2Response PlaceOrderV2Response { get; }

    OrderV2ExecutionResult OrderV2ExecutionResult { get; }
}
