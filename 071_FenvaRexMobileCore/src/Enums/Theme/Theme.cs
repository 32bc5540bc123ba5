namespace FenvaRex.Mobile.Core.Enums.Theme
{
    /// <summary>The app's colour theme (the names are sent, lower-cased, to the chart).</summary>
    public enum Theme
    {
        Unknown,
        Light,
        Dark
    }
}
