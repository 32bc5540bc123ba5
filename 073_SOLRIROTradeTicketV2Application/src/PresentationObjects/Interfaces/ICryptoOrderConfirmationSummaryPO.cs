using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

/// <summary>
/// Crypto order confirmation summary presentation object
/// </summary>
public interface ICryptoOrderConfirmationSummaryPO : IPOBase
{
    /// <summary>
    /// Gets market
    /// </summary>
    IMarket Market { get; }

    Direction Direction { get; }
    
    decimal OriginalQuantity { get; }  
    
    decimal TriggerPrice { get; }  
}
