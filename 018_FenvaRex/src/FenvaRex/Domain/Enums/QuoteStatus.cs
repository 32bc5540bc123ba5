namespace FenvaRex.Domain.Enums;

/// <summary>Status of a quote (its StatusId, numbered like the order statuses).</summary>
public enum QuoteStatus
{
    Accepted = 2,
    Cancelled = 4,
}
