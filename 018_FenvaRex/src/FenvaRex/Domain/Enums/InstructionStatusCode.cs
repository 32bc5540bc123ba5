namespace FenvaRex.Domain.Enums;

/// <summary>Status code of a trade/order instruction response; accepted is 1, the status the trade action takes for an executed trade.
/// An accepted instruction is closed (done): the ticket reads an accepted order edit as a success (accepted) and its confirmation
/// observer as closed.</summary>
public enum InstructionStatusCode
{
    Accepted = 1,
    Cancelled = 4,
    Closed = Accepted,
    Filled = 10,
}
