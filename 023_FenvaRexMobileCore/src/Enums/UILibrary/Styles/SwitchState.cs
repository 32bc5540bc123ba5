/*
 * Declares a switch state enum that pairs on and off with enabled and disabled; Off is zero, so an
 * unset value reads as Off.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.Styles
{
    public enum SwitchState
    {
        Off,
        On,
        DisabledOff,
        DisabledOn
    }
}
