/*
 * Kinds of reason lookups, numbered 0 to 3 in the order they are declared.
 */
namespace FenvaRex.Domain.Enums
{
    public enum SystemLookupType
    {
        ExecutionApprovalResponseReason,
        OrderDeclineReason,
        OrderRejectionReasons,
        TransactionStatusReason,
    }
}
