/*
 * Describes the outcome of placing an order. It wraps the underlying IPlaceOrderResponse and adds
 * read-only order details: identifier, status, direction, quantity, trigger price, last change
 * time and an execution result.
 */
namespace FenvaRex.Mobile.Core.Services.TradeV2.DataServices
{
    using FenvaRex.Domain.Enums;
    using FenvaRex.Domain.Models.Interfaces;
    using FenvaRex.Mobile.Core.Enums.TradeV2;
    using System;
    using System.Runtime.CompilerServices;

    public interface IPlaceOrderV2Response
    {
        IPlaceOrderResponse PlaceOrderResponse { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Nullable, so a response may carry no status; callers must check HasValue before reading
        /// it.
        /// </summary>
        OrderStatus? OrderStatus { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// A plain int that always holds some value, even when no rejection happened.
        /// </summary>
        int OrderRejectionReasonId { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        long OrderId { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        DateTime LastChangedDateTimeUtc { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        Direction Direction { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        decimal OriginalQuantity { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        decimal TriggerPrice { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// A separate enum from OrderStatus, so both can be read together.
        /// </summary>
        OrderV2ExecutionResult ExecutionResult { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
