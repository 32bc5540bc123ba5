/*
 * Declares a factory for order confirmation screen parameters, with one shape for placed orders
 * and one for RFQ orders.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;
using SOLRIRO.TradeTicketV2.Application.NavigationParams;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Factories;

public interface ITradeOrderConfirmationV2ParamsFactory
{
    /// <summary>
    /// The callback has the same type as the returned parameters' OnSubmitAction.
    /// </summary>
    ITradeOrderV2ConfirmationViewModelParams Create(IPlaceOrderV2ActionParamsBase parameter, Func<Task<IPlaceOrderV2Response>> onSubmitAction);

    /// <summary>
    /// The RFQ variant takes its fields directly, and its quantity cannot be null.
    /// </summary>
    IRfqOrderV2ConfirmationViewModelParams CreateRfq(IMarket market, Direction direction, decimal quantity, TransactionTypeV2 transactionType, ICashEquityOrderSummaryV2PO orderSummaryPO);
}
