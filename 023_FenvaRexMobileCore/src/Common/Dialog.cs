using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.FormattedText;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Models.FormattedText;
using ResourceLocator = FenvaRex.Mobile.Libs.Miscellaneous.ResourceLocator;


namespace FenvaRex.Mobile.Core.Common
{
    public class Dialog : IDialog
    {
        private string _title;
        private string _subtitle;
        private string _message;
        private string _accessibilityIdentifier;
        private string _firstButtonText;
        private string _secondButtonText;
        private bool _isCancellable;
        private string _checkboxTitle;
        private string _checkboxSubtitle;
        private DialogStyle _style;

        public string Title
        {
            set => _title = value;
        }

        public string Subtitle
        {
            set => _subtitle = value;
        }

        public string Message
        {
            set => _message = value;
        }

        public string AccessibilityIdentifier
        {
            set => _accessibilityIdentifier = value;
        }

        public string FirstButtonText
        {
            set => _firstButtonText = value;
        }

        public string SecondButtonText
        {
            set => _secondButtonText = value;
        }

        public bool IsCancellable
        {
            set => _isCancellable = value;
        }

        public string CheckboxTitle
        {
            set => _checkboxTitle = value;
        }

        public string CheckboxSubtitle
        {
            set => _checkboxSubtitle = value;
        }

        public DialogStyle Style
        {
            set => _style = value;
        }
    }
}
