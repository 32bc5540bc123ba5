using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;

namespace SOLRIRO.TradeTicketV2.Application.Models;

/// <summary>
/// Crypto Order Confirmation Parameters Model
/// </summary>
public interface ICryptoOrderConfirmationParams : IMarketHolder
{
    /// <summary>
    /// Gets the place order v2 response
    /// </summary>
    IPlaceOrderV2Response PlaceOrderV2Response { get; }

    /// <summary>
    /// Gets fees
    /// </summary>
    Money Fees { get; }
}
