/*
 * Instruction statuses. Closed shares the value 1 with Accepted, so the two cannot be told apart
 * at run time.
 */
namespace FenvaRex.Domain.Enums
{
    public enum InstructionStatusCode
    {
        Accepted = 1,
        Cancelled = 4,
        Closed = Accepted,
        Filled = 10,
    }
}
