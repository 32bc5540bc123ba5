/*
 * Limit variant of StopLimitRequest with no state of its own: every argument goes unchanged to the
 * base constructor, and the class carries the ILimitRequest marker type.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    public class LimitRequest : StopLimitRequest, ILimitRequest
    {
        public LimitRequest(Direction direction, OrderApplicability orderApplicability, DateTime? expiryDateTime, bool guaranteed,
            decimal quantity, decimal? triggerPrice, int? orderId)
            : base(direction, orderApplicability, expiryDateTime, guaranteed, quantity, triggerPrice, orderId)
        {
        }
    }
}
