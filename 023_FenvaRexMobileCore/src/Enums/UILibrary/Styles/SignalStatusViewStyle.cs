/*
 * Declares a signal status view style enum with one member, Standard, which is zero and so its
 * default.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.Styles
{
    public enum SignalStatusViewStyle
    {
        Standard
    }
}
