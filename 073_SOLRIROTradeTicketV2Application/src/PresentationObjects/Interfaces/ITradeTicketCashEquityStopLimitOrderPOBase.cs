using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

/// <summary>
/// Trade ticket cash equity stop limit order type presentation object
/// </summary>
public interface ITradeTicketCashEquityStopLimitOrderPOBase : ITradeTicketCashEquityOrderTypePOBase, IStopLimitCashEquityProperties, ISimulatableOrder, IDisposable
{
    /// <summary>
    /// Gets order expiration type option
    /// </summary>
    IOrderExpirationTypeOption OrderExpirationTypeOption { get; }

    /// <summary>
    /// Gets price error
    /// </summary>
    string PriceError { get; }

    /// <summary>
    /// Gets quantity error
    /// </summary>
    string QuantityError { get; }

    /// <summary>
    /// Gets order expiration type option error
    /// </summary>
    string OrderExpirationTypeOptionError { get; }

    /// <summary>
    /// Gets or sets quantity
    /// </summary>
    decimal? Quantity { get; set; }

    /// <summary>
    /// Gets or sets price
    /// </summary>
    decimal? Price { get; set; }

    /// <summary>
    /// Updates order expiration type option
    /// </summary>
    /// <param name="expiryType">Order expiry type</param>
    /// <param name="expiryDateTimeUtc">Selected expiry date time</param>
    void UpdateOrderExpirationTypeOption(OrderApplicability expiryType, DateTime? expiryDateTimeUtc);

    Task<IPlaceOrderV2Response?> UpdateOrder(IOrder order);

    Task<IPlaceOrderV2Response?> CancelOrder(IOrder order);
}
