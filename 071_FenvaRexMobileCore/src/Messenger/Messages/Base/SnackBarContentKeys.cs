namespace FenvaRex.Mobile.Core.Messenger.Messages.Base;

/// <summary>Keys of snackbars that a screen asks to dismiss.</summary>
public static class SnackBarContentKeys
{
    public const string AlertHasBeenUpdated = "AlertHasBeenUpdated";
}
