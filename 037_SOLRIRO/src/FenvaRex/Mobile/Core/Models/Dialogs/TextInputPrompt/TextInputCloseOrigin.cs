namespace FenvaRex.Mobile.Core.Models.Dialogs.TextInputPrompt
{
    /// <summary>How a text input prompt was closed.</summary>
    public enum TextInputCloseOrigin
    {
        Submit,
        Cancel
    }
}
