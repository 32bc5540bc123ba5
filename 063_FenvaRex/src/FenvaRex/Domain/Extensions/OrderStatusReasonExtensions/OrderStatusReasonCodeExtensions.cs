using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Extensions.OrderStatusReasonExtensions
{
    public static class OrderStatusReasonCodeExtensions
    {
        /// <summary>Whether an order's status reason id (StatusReason, ReasonId) is the given reason.</summary>
        public static bool Indicates(this int reasonId, OrderStatusReasonCode reason) => reasonId == (int)reason;
    }
}
