namespace FenvaRex.Mobile.Core.Enums
{
    /// <summary>Whether the app is in front of the user; some screens call going to the background "InBackground".</summary>
    public enum ApplicationState
    {
        Foreground,
        Background,
        InBackground = Background,
    }
}
