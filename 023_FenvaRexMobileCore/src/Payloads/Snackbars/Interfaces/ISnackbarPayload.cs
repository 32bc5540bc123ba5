using System;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.Payloads.Snackbars.Interfaces
{
    public interface ISnackbarPayload
    {
        /// <summary>
        /// Unique Identifier of the snackbar instance
        /// </summary>
        Guid Id { get; }

        /// <summary>
        /// Snackbar Key to prevent duplication
        /// </summary>
        string Key { get; }

        /// <summary>
        /// Snackbar style
        /// </summary>
        SnackbarStyle SnackbarStyle { get; }

        /// <summary>
        /// Snackbar icon
        /// </summary>
        string Icon { get; }

        /// <summary>
        /// Snackbar message
        /// </summary>
        string Message { get; }

        /// <summary>
        /// Snackbar action button text
        /// </summary>
        string ButtonText { get; }
        
        /// <summary>
        /// Snackbar expiration timespan
        /// </summary>
        TimeSpan? ExpiresIn { get; }

        /// <summary>
        /// A value indicating whether the snackbar is expired
        /// </summary>
        bool IsExpired { get; set; }

        /// <summary>
        /// A value indicating whether the snackbar can be dismissed by tapping anywhere
        /// </summary>
        bool DismissOnAnyTouch { get; set; }

        /// <summary>
        /// A value indicating whether the snackbar cancels the other ones
        /// </summary>
        bool CancelsOtherSnackbars { get; set; }

        /// <summary>
        /// Command to be invoked when the snackbar is pressed
        /// </summary>
        IMvxAsyncCommand SnackbarTappedCommand { get; }

        /// <summary>
        /// Command to be invoked when the snackbar is expired
        /// </summary>
        IMvxAsyncCommand SnackbarExpiredCommand { get; }

        /// <summary>
        /// Command to be invoked when the snackbar action button is pressed
        /// </summary>
        IMvxAsyncCommand ActionButtonTappedCommand { get; }
    }
}
