/*
 * Order statuses with explicit codes up to 11, skipping 7. The members from Canceled onward have
 * no value set, so they count on from 12 (Canceled) to 26 (FinalRejected). Inserting a member
 * among them shifts every later value.
 */
namespace FenvaRex.Domain.Enums
{
    public enum OrderStatus
    {
        Pending = 1,
        Accepted = 2,
        Open = 3,
        Cancelled = 4,
        Rejected = 5,
        Suspended = 6,
        YellowCard = 8,
        Closed = 9,
        RedCard = 10,
        Triggered = 11,
        Canceled,
        Filled,
        PartialFill,
        PartiallyFilled,
        PartiallyFilledAndRemainderNotFilled,
        Presented,
        Received,
        Submitted,
        Working,
        WorkingOrders,
        OpenPosition,
        Parked,
        Live,
        Inactive,
        FinalRejected,
    }
}
