/*
 * Compares a raw integer reason id with an OrderStatusReasonCode member by its underlying value.
 */
using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Extensions.OrderStatusReasonExtensions
{
    public static class OrderStatusReasonCodeExtensions
    {
        public static bool Indicates(this int reasonId, OrderStatusReasonCode reason) => reasonId == (int)reason;
    }
}
