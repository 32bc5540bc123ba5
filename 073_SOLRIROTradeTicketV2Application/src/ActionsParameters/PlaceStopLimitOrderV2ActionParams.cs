/*
 * Parameters for placing a stop-limit order: the shared base fields plus a trigger price, an order
 * applicability and an optional UTC expiry.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Base;
using FenvaRex.Mobile.Core.Enums;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.ActionsParameters;

public class PlaceStopLimitOrderV2ActionParams : PlaceOrderV2ActionParamsBase, IPlaceStopLimitOrderV2ActionParams
{
    /// <summary>
    /// The orderType argument becomes the base transaction type and orderSummaryPO goes to the base
    /// unchanged. orderExpiryDateTimeUtc may be null, and this class does not check it against
    /// orderApplicability.
    /// </summary>
    public PlaceStopLimitOrderV2ActionParams(
        Guid transactionId,
        IMarket market,
        Direction direction,
        decimal quantity,
        decimal triggerPrice,
        OrderApplicability orderApplicability,
        TransactionTypeV2 orderType,
        DateTime? orderExpiryDateTimeUtc,
        ICashEquityOrderSummaryV2PO orderSummaryPO) : base(transactionId, market, direction, quantity, orderType, orderSummaryPO)
    {
        TriggerPrice = triggerPrice;
        OrderApplicability = orderApplicability;
        OrderExpiryDateTimeUtc = orderExpiryDateTimeUtc;
    }

    public decimal TriggerPrice { get; }
    public OrderApplicability OrderApplicability { get; }
    public DateTime? OrderExpiryDateTimeUtc { get; }
}
