/*
 * Reasons attached to an order status, numbered 1 to 9. No member is zero, so a default value
 * matches none of them.
 */
namespace FenvaRex.Domain.Enums
{
    public enum OrderStatusReasonCode
    {
        Normal = 1,
        DealerApprovalNeeded = 2,
        DealerToReview = 3,
        DealersDiscretion = 4,
        DealApproved = 5,
        ExecutionApproved = 6,
        Requoted = 7,
        QuoteIntervened = 8,
        QuoteOutsideMarketSpread = 9,
    }
}
