/*
 * Declares the enum type of ISnackbarPayload.SnackbarStyle, with four members; Normal is zero and
 * so the default.
 */
namespace FenvaRex.Mobile.Core.Enums.UILibrary.Styles
{
    public enum SnackbarStyle
    {
        Normal,
        LongText,
        MessagesV2Text,
        AfterCompact
    }
}
