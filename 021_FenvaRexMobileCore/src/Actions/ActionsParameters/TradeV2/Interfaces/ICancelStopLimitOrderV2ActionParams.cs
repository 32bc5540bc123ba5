/*
 * Describes what cancelling a stop or limit order needs: the order and market objects, a
 * transaction Guid, and flat values for order id, market id, direction, order type, quantity and
 * trigger price.
 */
using System;
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Shared.Abstractions.Values;

namespace FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Interfaces {
    public interface ICancelStopLimitOrderV2ActionParams {
        IOrder Order { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IMarket Market { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// This interface only exposes TransactionId and generates nothing, so the implementation
        /// must supply the Guid.
        /// </summary>
        Guid TransactionId { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        OrderId OrderId { get; }

        MarketId MarketId { get; }

        Direction Direction { get; }

        OrderV2Type OrderType { get; }

        decimal Quantity { get; }

        decimal TriggerPrice { get; }
    }
}
