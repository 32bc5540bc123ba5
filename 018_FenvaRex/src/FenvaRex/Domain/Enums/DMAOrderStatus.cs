/*
 * Order statuses coded by single characters in the same way as the execution types. Several codes
 * are left out, and NotApplicable is -1.
 */
namespace FenvaRex.Domain.Enums
{
    public enum DMAOrderStatus
    {
        NotApplicable = -1,
        New = '0',
        PartiallyFilled = '1',
        Filled = '2',
        Canceled = '4',
        PendingCancel = '6',
        Rejected = '8',
        PendingNew = 'A',
        Expired = 'C',
        PendingReplace = 'E',
    }
}
