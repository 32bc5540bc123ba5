/*
 * Resource key constant whose value equals its own name.
 */
namespace FenvaRex.Mobile.Core.Resources
{
    public static class CommonResources
    {
        public const string ManageWatchlistsTitle = nameof(ManageWatchlistsTitle);
    }
}
