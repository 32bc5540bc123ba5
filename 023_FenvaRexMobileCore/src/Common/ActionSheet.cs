/*
 * Mutable data holder for an action sheet. It holds a plain and a formatted title, a message, an
 * accessibility identifier, three display flags and a list of options. Every property reads and
 * writes its backing field with no checks, so the object does no work of its own.
 */
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.Payloads.Snackbars;

namespace FenvaRex.Mobile.Core.Common
{
    public class ActionSheet : IActionSheet
    {
        private string _title;
        private FormattedText _titleFormatted;
        private string _message;
        private string _accessibilityIdentifier;
        private bool _showCancel;
        private bool _displayAsAlert;
        private bool _isCancelable;
        /// <summary>
        /// Created along with the object and readonly, so Options is never null and always returns
        /// this same list instance.
        /// </summary>
        private readonly List<IActionSheetOption> _options = new List<IActionSheetOption>();

        public string Title
        {
            get => _title;
            set => _title = value;
        }

        public FormattedText TitleFormatted
        {
            get => _titleFormatted;
            set => _titleFormatted = value;
        }

        public string Message
        {
            get => _message;
            set => _message = value;
        }

        public string AccessibilityIdentifier
        {
            get => _accessibilityIdentifier;
            set => _accessibilityIdentifier = value;
        }

        public bool ShowCancel
        {
            get => _showCancel;
            set => _showCancel = value;
        }

        public bool DisplayAsAlert
        {
            get => _displayAsAlert;
            set => _displayAsAlert = value;
        }

        public bool IsCancelable
        {
            get => _isCancelable;
            set => _isCancelable = value;
        }

        /// <summary>
        /// There is no setter: callers add options to and remove them from the returned list
        /// directly.
        /// </summary>
        public List<IActionSheetOption> Options => _options;
    }
}
