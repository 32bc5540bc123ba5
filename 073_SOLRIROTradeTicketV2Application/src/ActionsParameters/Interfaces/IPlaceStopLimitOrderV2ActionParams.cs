using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;

/// <summary>
/// Action params for placing stop limit order via V2 order
/// </summary>
public interface IPlaceStopLimitOrderV2ActionParams : IPlaceOrderV2ActionParamsBase
{
    /// <summary>
    /// Gets trigger price
    /// </summary>
    decimal TriggerPrice { get; }
    
    /// <summary>
    /// Gets order expiration type
    /// </summary>
    OrderApplicability OrderApplicability { get; }
    
    /// <summary>
    /// Gets order expiration date time in UTC
    /// </summary>
    DateTime? OrderExpiryDateTimeUtc { get; }
}
