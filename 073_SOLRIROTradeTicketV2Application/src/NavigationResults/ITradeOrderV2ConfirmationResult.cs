using FenvaRex.Mobile.Core.Enums.TradeV2;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;

namespace SOLRIRO.TradeTicketV2.Application.NavigationResults;

/// <summary>
/// Trade order V2 confirmation result
/// </summary>
public interface ITradeOrderV2ConfirmationResult
{
    /// <summary>
    /// Gets V2 order execution result
    /// </summary>
    OrderV2ExecutionResult OrderV2ExecutionResult { get; }
    
    /// <summary>
    /// Gets place order V2 response
    /// </summary>
    IPlaceOrderV2Response PlaceOrderV2Response { get; }
}
