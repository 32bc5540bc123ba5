/*
 * Mutable description of one snackbar. It holds identity, style and icon, message and button text,
 * and touch and cancel behaviour. It also has an optional expiry with an expired flag and three
 * MvvmCross async commands for tap, expiry and button tap. Every property is a plain get and set
 * over its backing field. The payload does no checks or timing of its own.
 */
using System;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.FormattedText;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.Payloads.Snackbars.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.Payloads.Snackbars
{
    public class SnackbarPayload : ISnackbarPayload
    {
        private const int NormalSnackbarStyleCharacterLimit = 100;

        private string _message;
        /// <summary>
        /// Holds Guid.Empty until Id is assigned.
        /// </summary>
        private Guid _id;
        private string _snackbarKey;
        private SnackbarStyle _snackbarStyle;
        private string _icon;
        private bool _dismissOnAnyTouch;
        private bool _cancelsOtherSnackbars;
        private string _buttonText;
        /// <summary>
        /// Nullable; stays null unless a duration is assigned.
        /// </summary>
        private TimeSpan? _expiresIn;
        /// <summary>
        /// Only a stored flag: nothing here sets it when ExpiresIn passes.
        /// </summary>
        private bool _isExpired;
        /// <summary>
        /// The three commands stay null unless assigned.
        /// </summary>
        private IMvxAsyncCommand _snackbarTappedCommand;
        private IMvxAsyncCommand _snackbarExpiredCommand;
        private IMvxAsyncCommand _actionButtonTappedCommand;

        public Guid Id
        {
            get => _id;
            set => _id = value;
        }

        public string Key
        {
            get => _snackbarKey;
            set => _snackbarKey = value;
        }

        public SnackbarStyle SnackbarStyle
        {
            get => _snackbarStyle;
            set => _snackbarStyle = value;
        }

        public string Icon
        {
            get => _icon;
            set => _icon = value;
        }

        public bool DismissOnAnyTouch
        {
            get => _dismissOnAnyTouch;
            set => _dismissOnAnyTouch = value;
        }

        public bool CancelsOtherSnackbars
        {
            get => _cancelsOtherSnackbars;
            set => _cancelsOtherSnackbars = value;
        }

        public string Message
        {
            get => _message;
            set => _message = value;
        }

        public string ButtonText
        {
            get => _buttonText;
            set => _buttonText = value;
        }

        public TimeSpan? ExpiresIn
        {
            get => _expiresIn;
            set => _expiresIn = value;
        }

        public bool IsExpired
        {
            get => _isExpired;
            set => _isExpired = value;
        }

        public IMvxAsyncCommand SnackbarTappedCommand
        {
            get => _snackbarTappedCommand;
            set => _snackbarTappedCommand = value;
        }

        public IMvxAsyncCommand SnackbarExpiredCommand
        {
            get => _snackbarExpiredCommand;
            set => _snackbarExpiredCommand = value;
        }

        public IMvxAsyncCommand ActionButtonTappedCommand
        {
            get => _actionButtonTappedCommand;
            set => _actionButtonTappedCommand = value;
        }
    }
}
