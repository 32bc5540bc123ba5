namespace FenvaRex.Domain.Enums;

/// <summary>Status code of a trade/order instruction response: accepted is 1 (as NewTradeAction reads a trade's reply); the others are
/// the API's order status codes.</summary>
public enum InstructionStatusCode
{
    Accepted = 1,
    Cancelled = 4,
    Closed = 9,
    Filled,
}
