namespace FenvaRex.Mobile.Core.Enums.Theme
{
    /// <summary>The colours of rising and falling prices.</summary>
    public enum UpDownTheme
    {
        GreenRed,
        RedBlue,
        BlueRed
    }
}
