/*
 * Order contract layered on the transaction base, adding status, trigger and trailing values,
 * applicability, expiry, original quantity and transaction id, plus a type that pairs an order
 * with its parent transaction.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces.Base;
using FenvaRex.Domain.Values;

namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IOrder : ITransactionResultBase, IMarketHolder
    {
        OrderStatus? OrderStatus { get; }
        
        IFormattedDecimal TriggerPrice { get; }

        decimal? UnderlyingTriggerPrice { get; }

        bool IsAssociated { get; }

        bool IsGuaranteed { get; }

        IFormattedDecimal TrailingDistance { get; }

        OrderApplicability Applicability { get; }

        DateTime? ExpiryDateTimeUtc { get; }

        PositionMethod? PositionMethod { get; }

        IFormattedDecimal OriginalQuantity { get; }

        Guid? TransactionId { get; }

        /// <summary>
        /// The new modifier makes this member hide, rather than clash with, any same-signature
        /// GetCurrentPrice from an inherited interface.
        /// </summary>
        new IFormattedDecimal GetCurrentPrice(MarketPrice marketPrice);

        IFormattedDecimal CalculateDistance(MarketPrice marketPrice);

        /// <summary>
        /// Every argument is optional and defaults to null, so callers can name just the values
        /// they supply.
        /// </summary>
        void UpdateOrder(
            IFormattedDecimal triggerPrice = null,
            IFormattedDecimal quantity = null,
            IFormattedDecimal originalQuantity = null,
            OrderStatus? orderStatus = null);
    }

    public interface IOrderWithParent
    {
        public IOrder Order { get; }

        public ITransactionResultBase ParentOrder { get; }
    }
}
