using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;

/// <summary>
/// Action params for updating stop limit order via V2 order
/// </summary>
public interface IUpdateStopLimitOrderV2ActionParams
{
    /// <summary>
    /// Gets order id
    /// </summary>
    long OrderId { get; }
    
    /// <summary>
    /// Gets market
    /// </summary>
    IMarket Market { get; }
    
    /// <summary>
    /// Gets order quantity
    /// </summary>
    decimal Quantity { get; }
    
    /// <summary>
    /// Gets trigger price
    /// </summary>
    decimal TriggerPrice { get; }
    
    /// <summary>
    /// Gets order applicability
    /// </summary>
    OrderApplicability OrderApplicability { get; }
    
    /// <summary>
    /// Gets order expiration date time in UTC
    /// </summary>
    DateTime? OrderExpiryDateTimeUtc { get; }
    
    /// <summary>
    /// Gets order application direction
    /// </summary>
    Direction DirectionId { get; }
    
    /// <summary>
    /// Gets transaction id
    /// </summary>
    Guid TransactionId { get; }
}
