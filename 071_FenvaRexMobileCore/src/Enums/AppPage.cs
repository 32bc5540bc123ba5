namespace FenvaRex.Mobile.Core.Enums
{
    /// <summary>An app page a screen can send the user to.</summary>
    public enum AppPage
    {
        ShareRecommendation,
        Orders,
        Positions,
    }
}
