/*
 * Plain data object that describes a dialog. It holds text for a title, a subtitle, a message, two
 * buttons and an optional checkbox, plus a cancellable flag and a DialogStyle. Each property reads
 * and writes its backing field with no checks. Unset strings stay null, and an unset Style holds
 * the enum's default value. DialogBuilder fills these in and hands back the same object from
 * Create.
 */
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.FormattedText;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Models.FormattedText;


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
        /// <summary>
        /// Defaults to false, so a dialog is not cancellable unless this is set to true.
        /// </summary>
        private bool _isCancellable;
        private string _checkboxTitle;
        private string _checkboxSubtitle;
        private DialogStyle _style;

        public string Title
        {
            get => _title;
            set => _title = value;
        }

        public string Subtitle
        {
            get => _subtitle;
            set => _subtitle = value;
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

        /// <summary>
        /// The two button properties hold only label text; no action or result is attached to them
        /// here.
        /// </summary>
        public string FirstButtonText
        {
            get => _firstButtonText;
            set => _firstButtonText = value;
        }

        public string SecondButtonText
        {
            get => _secondButtonText;
            set => _secondButtonText = value;
        }

        public bool IsCancellable
        {
            get => _isCancellable;
            set => _isCancellable = value;
        }

        /// <summary>
        /// CheckboxTitle and CheckboxSubtitle are stored independently, so nothing here requires a
        /// title before a subtitle.
        /// </summary>
        public string CheckboxTitle
        {
            get => _checkboxTitle;
            set => _checkboxTitle = value;
        }

        public string CheckboxSubtitle
        {
            get => _checkboxSubtitle;
            set => _checkboxSubtitle = value;
        }

        public DialogStyle Style
        {
            get => _style;
            set => _style = value;
        }
    }
}
