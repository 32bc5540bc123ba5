namespace FenvaRex.Domain.Enums;

/// <summary>
///     Status of an order. Pending…Triggered carry the API's StatusId numbers; the statuses that only the
///     V2 (cash equity, crypto, RFQ) flows name follow them.
/// </summary>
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
