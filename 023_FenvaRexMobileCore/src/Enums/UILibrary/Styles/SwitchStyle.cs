/*
 * Declares a switch style enum with two members, Normal and Login; Normal is zero and so the
 * default.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.Styles
{
    public enum SwitchStyle
    {
        Normal,
        Login
    }
}
