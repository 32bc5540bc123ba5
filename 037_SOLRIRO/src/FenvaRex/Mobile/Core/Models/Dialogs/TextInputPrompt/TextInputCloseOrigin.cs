/*
 * Whether a text input prompt was closed by submitting or by cancelling.
 */
namespace FenvaRex.Mobile.Core.Models.Dialogs.TextInputPrompt
{
    public enum TextInputCloseOrigin
    {
        Submit,
        Cancel
    }
}
