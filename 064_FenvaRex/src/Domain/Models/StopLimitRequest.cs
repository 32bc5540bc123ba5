/*
 * Shared base for stop and limit requests, holding the fields both need. Only a subclass can call
 * the constructor, and every value is read-only afterwards. Quantity is always present, while
 * TriggerPrice, ExpiryDateTime and OrderId may be null.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    public abstract class StopLimitRequest : IStopLimitRequest
    {
        protected StopLimitRequest(Direction direction, OrderApplicability orderApplicability, DateTime? expiryDateTime, bool guaranteed,
            decimal quantity, decimal? triggerPrice, int? orderId)
        {
            Direction = direction;
            OrderApplicability = orderApplicability;
            ExpiryDateTime = expiryDateTime;
            Guaranteed = guaranteed;
            Quantity = quantity;
            TriggerPrice = triggerPrice;
            OrderId = orderId;
        }

        public Direction Direction { get; }

        public OrderApplicability OrderApplicability { get; }

        public DateTime? ExpiryDateTime { get; }

        public bool Guaranteed { get; }

        public decimal Quantity { get; }

        public decimal? TriggerPrice { get; }

        public int? OrderId { get; }
    }
}
