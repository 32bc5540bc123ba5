/*
 * Quote statuses. Only 2 and 4 are named, so a zero default matches neither.
 */
namespace FenvaRex.Domain.Enums
{
    public enum QuoteStatus
    {
        Accepted = 2,
        Cancelled = 4,
    }
}
