/*
 * Holds the values shared by the V2 place-order action parameters: a transaction id, the market, a
 * direction, a quantity, a transaction type and an optional order-summary presentation object. The
 * constructor is protected, so only derived types such as PlaceTradeV2ActionParams create it. They
 * forward their arguments through base(...) and then set their own values. Each property is
 * get-only and assigned once in the constructor.
 */
using System;
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.TradeV2.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Base
{
    public class PlaceOrderV2ActionParamsBase : IPlaceOrderV2ActionParamsBase
    {
        private readonly Guid _transactionId;
        private readonly IMarket _market;
        private readonly Direction _direction;
        private readonly decimal _quantity;
        private readonly TransactionTypeV2 _transactionType;
        private readonly IOrderSummaryV2PO _orderSummaryPO;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected PlaceOrderV2ActionParamsBase(Guid transactionId, IMarket market, Direction direction,
            decimal quantity,
            TransactionTypeV2 orderType, IOrderSummaryV2PO orderSummaryPO = null)
        {
            // The properties are assigned directly. The private fields declared above are separate
            // storage that these assignments don't touch.
            TransactionId = transactionId;
            Market = market;
            Direction = direction;
            Quantity = quantity;
            // The parameter is named orderType but ends up in TransactionType.
            TransactionType = orderType;
            // orderSummaryPO defaults to null, so an instance built without a summary reports
            // OrderSummaryPO as null.
            OrderSummaryPO = orderSummaryPO;
        }

        public Guid TransactionId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public IMarket Market
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public Direction Direction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Stored exactly as given. No sign or zero check is made here.
        /// </summary>
        public decimal Quantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public TransactionTypeV2 TransactionType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public IOrderSummaryV2PO OrderSummaryPO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
    }
}
