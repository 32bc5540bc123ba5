namespace FenvaRex.Mobile.Core
{
    /// <summary>Localisation keys of the app's shared texts (looked up through the localization provider).</summary>
    public static class AppString
    {
        public const string PnL = nameof(PnL);

        public const string Waiting = nameof(Waiting);
    }
}
