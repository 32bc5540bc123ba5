/*
 * Extends the V2 place-order base with three values: how the quantity is expressed (QuantityType),
 * an optional operation timeout, and a nullable notional-value currency id. Instances come from a
 * short constructor that forwards only base values, a fuller constructor that also sets
 * QuantityType and OperationTimeout, or the PositionClosing factory.
 */
using System;
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Base;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.TradeV2.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2
{
    public class PlaceTradeV2ActionParams : PlaceOrderV2ActionParamsBase, IPlaceTradeV2ActionParams
    {
        private readonly int? _notionalValueCurrencyId;
        private readonly MarketOrderQuantityType _quantityType;
        private readonly TimeSpan? _operationTimeout;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlaceTradeV2ActionParams(Guid transactionId, IMarket market, Direction direction,
            decimal quantity,
            TransactionTypeV2 orderType, IOrderSummaryV2PO orderSummaryPO = null)
            : base(transactionId, market, direction, quantity, orderType, orderSummaryPO)
        {
        }

        /// <summary>
        /// The argument order differs from the base: amountType and orderSummary come before
        /// transactionType. amountType becomes QuantityType, and operationTimeout defaults to null.
        /// </summary>
        public PlaceTradeV2ActionParams(Guid transactionId, IMarket market, Direction direction, decimal quantity,
            MarketOrderQuantityType amountType, IOrderSummaryV2PO orderSummary, TransactionTypeV2 transactionType,
            TimeSpan? operationTimeout = null)
            : base(transactionId, market, direction, quantity, transactionType, orderSummary)
        {
            QuantityType = amountType;
            OperationTimeout = operationTimeout;
        }

        /// <summary>
        /// Builds a Sell trade of the given quantity with a fresh Guid and no order summary, using
        /// the short constructor. As a result, QuantityType keeps its default and OperationTimeout
        /// stays null. Example: PositionClosing(m, 5) gives Direction.Sell, Quantity 5 and
        /// TransactionTypeV2.Trade.
        /// </summary>
        public static PlaceTradeV2ActionParams PositionClosing(IMarket market, decimal quantity) =>
            new PlaceTradeV2ActionParams(Guid.NewGuid(), market, Direction.Sell, quantity, TransactionTypeV2.Trade);

        public int? NotionalValueCurrencyId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public MarketOrderQuantityType QuantityType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// Nullable. A null value carries no timeout.
        /// </summary>
        public TimeSpan? OperationTimeout
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }
    }
}
