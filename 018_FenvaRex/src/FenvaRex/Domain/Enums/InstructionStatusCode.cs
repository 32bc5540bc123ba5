namespace FenvaRex.Domain.Enums;

/// <summary>Status code of a trade/order instruction response (the API's order status codes).</summary>
public enum InstructionStatusCode
{
    Accepted = 2,
    Cancelled = 4,
    Closed = 9,
    Filled,
}
