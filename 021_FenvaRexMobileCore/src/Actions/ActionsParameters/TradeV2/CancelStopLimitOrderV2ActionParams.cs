/*
 * Carries what a cancel-stop/limit-order V2 action needs, in one of two shapes. One shape uses
 * domain objects (IOrder plus IMarket). The other uses plain identifiers (OrderId, MarketId)
 * together with the order's direction, V2 order type, quantity and trigger price. Consumers should
 * read the property group that matches the constructor used.
 */
using System;
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Shared.Abstractions.Values;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2
{
    public class CancelStopLimitOrderV2ActionParams : ICancelStopLimitOrderV2ActionParams
    {
        private readonly IMarket _market;
        private readonly Guid _transactionId;
        private readonly IOrder _order;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CancelStopLimitOrderV2ActionParams(IOrder order, IMarket market, Guid transactionId)
        {
        }

        /// <summary>
        /// For callers holding identifiers instead of loaded domain objects. Market and Order are
        /// get-only and not assigned here, so they stay null.
        /// </summary>
        public CancelStopLimitOrderV2ActionParams(OrderId orderId, MarketId marketId, Guid transactionId, Direction direction,
            OrderV2Type orderType, decimal quantity, decimal triggerPrice)
        {
            OrderId = orderId;
            MarketId = marketId;
            TransactionId = transactionId;
            Direction = direction;
            OrderType = orderType;
            Quantity = quantity;
            TriggerPrice = triggerPrice;
        }

        public IMarket Market
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public Guid TransactionId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public IOrder Order
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        /// <summary>
        /// OrderId through TriggerPrice are get-only auto-properties. Only the identifier-based
        /// constructor assigns them.
        /// </summary>
        public OrderId OrderId { get; }

        public MarketId MarketId { get; }

        public Direction Direction { get; }

        public OrderV2Type OrderType { get; }

        public decimal Quantity { get; }

        public decimal TriggerPrice { get; }
    }
}
