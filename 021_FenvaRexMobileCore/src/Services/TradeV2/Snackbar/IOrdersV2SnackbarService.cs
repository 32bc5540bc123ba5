/*
 * Shows a snackbar message under a key, in the AfterCompact style for five seconds unless told
 * otherwise.
 */
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;

namespace FenvaRex.Mobile.Core.Services.TradeV2.Snackbar
{
    public interface IOrdersV2SnackbarService
    {
        void ShowSnackbar(string key, string message, SnackbarStyle snackbarStyle = SnackbarStyle.AfterCompact, double expiresInSeconds = 5);
    }
}
