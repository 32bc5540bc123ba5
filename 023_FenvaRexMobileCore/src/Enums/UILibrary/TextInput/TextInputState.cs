/*
 * Declares a text input state enum with five members that separates focused errors from unfocused
 * errors; Normal is zero and so the default.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.TextInput
{
    public enum TextInputState
    {
        Normal,
        Focused,
        FocusedError,
        Disabled,
        UnfocusedError
    }
}
