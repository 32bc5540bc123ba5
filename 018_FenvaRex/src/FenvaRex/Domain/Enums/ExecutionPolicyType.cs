/*
 * Execution policies, numbered 0 to 2 by default in the order they are declared.
 */
namespace FenvaRex.Domain.Enums
{
    public enum ExecutionPolicyType
    {
        Instant,
        Rfq,
        Auction,
    }
}
