namespace FenvaRex.Domain.Enums;

/// <summary>How an order (V2) is executed: at once, by request for quote or in an auction.</summary>
public enum ExecutionPolicyType
{
    Instant,
    Rfq,
    Auction,
}
