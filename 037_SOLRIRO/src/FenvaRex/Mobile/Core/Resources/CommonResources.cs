namespace FenvaRex.Mobile.Core.Resources
{
    /// <summary>The localization keys the code names through this class; a key's text is the key itself.</summary>
    public static class CommonResources
    {
        public const string ManageWatchlistsTitle = nameof(ManageWatchlistsTitle);
    }
}
