/*
 * Two-state switch. Off is zero, so a default value reads as Off.
 */
namespace FenvaRex.Domain.Enums
{
    public enum ToggleState
    {
        Off,
        On,
    }
}
