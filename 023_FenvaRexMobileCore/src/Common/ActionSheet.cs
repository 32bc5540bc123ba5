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
        private readonly List<IActionSheetOption> _options = new List<IActionSheetOption>();

        public string Title
        {
            set => _title = value;
        }

        public FormattedText TitleFormatted
        {
            set => _titleFormatted = value;
        }

        public string Message
        {
            set => _message = value;
        }

        public string AccessibilityIdentifier
        {
            set => _accessibilityIdentifier = value;
        }

        public bool ShowCancel
        {
            set => _showCancel = value;
        }

        public bool DisplayAsAlert
        {
            set => _displayAsAlert = value;
        }

        public bool IsCancelable
        {
            set => _isCancelable = value;
        }

        public List<IActionSheetOption> Options => _options;
    }
}
