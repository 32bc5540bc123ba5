/*
 * The direction a value last moved, with None as the zero default.
 */
namespace FenvaRex.Domain.Enums
{
    public enum ValueMoved
    {
        None,
        Up,
        Down
    }
}
