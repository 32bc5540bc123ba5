namespace FenvaRex.Domain.Enums;

/// <summary>Status code of a trade/order instruction response; accepted is 1, the status the trade action takes for an executed trade.</summary>
public enum InstructionStatusCode
{
    Accepted = 1,
    Cancelled = 4,
    Closed = 9,
    Filled,
}
