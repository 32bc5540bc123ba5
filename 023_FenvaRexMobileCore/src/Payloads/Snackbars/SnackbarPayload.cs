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
        private Guid _id;
        private string _snackbarKey;
        private SnackbarStyle _snackbarStyle;
        private string _icon;
        private bool _dismissOnAnyTouch;
        private bool _cancelsOtherSnackbars;
        private string _buttonText;
        private TimeSpan? _expiresIn;
        private bool _isExpired;
        private IMvxAsyncCommand _snackbarTappedCommand;
        private IMvxAsyncCommand _snackbarExpiredCommand;
        private IMvxAsyncCommand _actionButtonTappedCommand;

        public Guid Id
        {
            set => _id = value;
        }

        public string Key
        {
            set => _snackbarKey = value;
        }

        public SnackbarStyle SnackbarStyle
        {
            set => _snackbarStyle = value;
        }

        public string Icon
        {
            set => _icon = value;
        }

        public bool DismissOnAnyTouch
        {
            set => _dismissOnAnyTouch = value;
        }

        public bool CancelsOtherSnackbars
        {
            set => _cancelsOtherSnackbars = value;
        }

        public string Message
        {
            set => _message = value;
        }

        public string ButtonText
        {
            set => _buttonText = value;
        }

        public TimeSpan? ExpiresIn
        {
            set => _expiresIn = value;
        }

        public bool IsExpired
        {
            set => _isExpired = value;
        }

        public IMvxAsyncCommand SnackbarTappedCommand
        {
            set => _snackbarTappedCommand = value;
        }

        public IMvxAsyncCommand SnackbarExpiredCommand
        {
            set => _snackbarExpiredCommand = value;
        }

        public IMvxAsyncCommand ActionButtonTappedCommand
        {
            set => _actionButtonTappedCommand = value;
        }
    }
}
