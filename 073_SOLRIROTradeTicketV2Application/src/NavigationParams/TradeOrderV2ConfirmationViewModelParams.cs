/*
 * Navigation parameters for the trade order confirmation screen. The base class holds what both
 * trade and RFQ confirmations need: summary, transaction type, direction, formatted quantity and
 * market. The derived class adds the formatted price, the submit callback and the quantity-sizing
 * details. Quantity type and notional currency have public setters on the base, so the derived
 * constructor can set them after calling base.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;
using SOLRIRO.TradeTicketV2.Application.NavigationResults;

namespace SOLRIRO.TradeTicketV2.Application.NavigationParams
{
    public class TradeOrderV2ConfirmationViewModelParams : TradeOrderV2ConfirmationViewModelParamsBase, 
                                                           ITradeOrderV2ConfirmationViewModelParams
    {
        /// <summary>
        /// Called by the confirmation flow to actually submit the order; it returns the place-order
        /// response.
        /// </summary>
        public Func<Task<IPlaceOrderV2Response>> OnSubmitAction { get; }

        /// <summary>
        /// Null unless the order has a price to show, which the params factory supplies only for
        /// stop-limit orders.
        /// </summary>
        public IFormattedDecimal Price { get; }

        public TradeOrderV2ConfirmationViewModelParams(
            IOrderSummaryV2PO orderSummaryPO,
            TransactionTypeV2 transactionType,
            Direction direction,
            IFormattedDecimal quantity,
            IMarket market,
            IFormattedDecimal price,
            Func<Task<IPlaceOrderV2Response>> onSubmitAction,
            int? notionalValueCurrencyId,
            MarketOrderQuantityType quantityType) : 
            base(
                orderSummaryPO, 
                transactionType, 
                direction, 
                quantity, 
                market)
        {
            Price = price;
            OnSubmitAction = onSubmitAction;
            NotionalValueCurrencyId = notionalValueCurrencyId;
            QuantityType = quantityType;
        }
    }

    public class TradeOrderV2ConfirmationViewModelParamsBase : ITradeOrderV2ConfirmationViewModelParamsBase
    {
        public IOrderSummaryV2PO OrderSummaryPO { get; }
        public TransactionTypeV2 TransactionType { get; }
        public Direction Direction { get; }
        public IFormattedDecimal Quantity { get; }
        public IMarket Market { get; }
        /// <summary>
        /// Set only for orders sized by order value; holds the currency of that value, otherwise
        /// null.
        /// </summary>
        public int? NotionalValueCurrencyId { get; set; }
        public MarketOrderQuantityType QuantityType { get; set; }
        /// <summary>
        /// Not set by any constructor, so it stays null until a caller assigns a handler for the
        /// confirmation result.
        /// </summary>
        public Func<ITradeOrderV2ConfirmationResult, Task> OnResult { get; set; }

        public TradeOrderV2ConfirmationViewModelParamsBase(
            IOrderSummaryV2PO orderSummaryPO,
            TransactionTypeV2 transactionType,
            Direction direction,
            IFormattedDecimal quantity,
            IMarket market)
        {
            OrderSummaryPO = orderSummaryPO;
            TransactionType = transactionType;
            Direction = direction;
            Quantity = quantity;
            Market = market;
        }
    }
}
