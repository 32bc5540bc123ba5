/*
 * Declares a selector style enum with two members, CheckBox and RadioButton; CheckBox is zero and
 * so the default.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.Styles
{
    public enum SelectorStyle
    {
        CheckBox,
        RadioButton
    }
}
