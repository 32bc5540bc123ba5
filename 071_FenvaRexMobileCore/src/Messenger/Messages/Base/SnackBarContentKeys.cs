/*
 * String keys for snack bar content; each value is spelled the same as its constant's name.
 */
namespace FenvaRex.Mobile.Core.Messenger.Messages.Base
{
    public static class SnackBarContentKeys
    {
        public const string AlertHasBeenUpdated = "AlertHasBeenUpdated";
    }
}
