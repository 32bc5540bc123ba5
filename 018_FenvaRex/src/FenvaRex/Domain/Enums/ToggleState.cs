namespace FenvaRex.Domain.Enums;

/// <summary>An on/off client preference, stored as the member's name.</summary>
public enum ToggleState
{
    Off,
    On,
}
