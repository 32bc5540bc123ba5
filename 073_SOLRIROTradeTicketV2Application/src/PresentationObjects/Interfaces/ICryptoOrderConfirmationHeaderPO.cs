using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

/// <summary>
/// Crypto order confirmation header presentation object
/// </summary>
public interface ICryptoOrderConfirmationHeaderPO : IPOBase
{
    /// <summary>
    /// Gets last changed date time
    /// </summary>
    string LastChangedDateTime { get; }

    /// <summary>
    /// Gets order id
    /// </summary>
    string OrderId { get; }

    /// <summary>
    /// Gets current trading account code
    /// </summary>
    string CurrentTradingAccountCode { get; }
}
