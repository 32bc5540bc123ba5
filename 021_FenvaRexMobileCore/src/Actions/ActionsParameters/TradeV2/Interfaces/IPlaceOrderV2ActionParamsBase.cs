/*
 * Holds the inputs shared by V2 order placements: market, direction, quantity, the order summary
 * presentation object, the V2 transaction type and a transaction Guid. IPlaceTradeV2ActionParams
 * extends this interface, so any member added here must also be provided by its implementations.
 */
using System;
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.TradeV2.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.ActionsParameters.TradeV2.Interfaces {
    public interface IPlaceOrderV2ActionParamsBase {
        IMarket Market { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        Direction Direction { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        decimal Quantity { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IOrderSummaryV2PO OrderSummaryPO { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// An unassigned backing field of this type reads as TransactionTypeV2.Unknown, which is 0.
        /// </summary>
        TransactionTypeV2 TransactionType { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        Guid TransactionId { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
