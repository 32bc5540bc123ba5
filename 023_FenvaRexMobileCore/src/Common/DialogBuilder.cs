/*
 * Fluent builder for one Dialog. Each Add or Set method writes a single property on the wrapped
 * dialog and returns the same builder, so calls can be chained. Start from the static Builder
 * property and finish with Create.
 */
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Models.FormattedText;

namespace FenvaRex.Mobile.Core.Common
{
    public class DialogBuilder : IDialogBuilder
    {
        private readonly IDialog _dialog;

        /// <summary>
        /// The constructor is private, so Builder is the only way to get an instance, and each
        /// instance owns exactly one Dialog.
        /// </summary>
        private DialogBuilder()
        {
            _dialog = new Dialog();
        }

        /// <summary>
        /// Every read creates a new builder with a new Dialog, so separate chains never share
        /// state.
        /// </summary>
        public static IDialogBuilder Builder => new DialogBuilder(
        );

        /// <summary>
        /// Calling the same Add method twice overwrites the value, so the last call wins.
        /// </summary>
        public IDialogBuilder AddTitle(string title)
        {
            _dialog.Title = title;
            return this;
        }

        public IDialogBuilder AddMessage(string message)
        {
            _dialog.Message = message;
            return this;
        }

        public IDialogBuilder AddAccessibilityIdentifier(string id)
        {
            _dialog.AccessibilityIdentifier = id;
            return this;
        }

        public IDialogBuilder AddSubtitle(string subtitle)
        {
            _dialog.Subtitle = subtitle;
            return this;
        }

        public IDialogBuilder AddStyle(DialogStyle style)
        {
            _dialog.Style = style;
            return this;
        }

        public IDialogBuilder AddFirstButton(string buttonText)
        {
            _dialog.FirstButtonText = buttonText;
            return this;
        }

        public IDialogBuilder AddSecondButton(string buttonText)
        {
            _dialog.SecondButtonText = buttonText;
            return this;
        }

        /// <summary>
        /// Returns the wrapped dialog itself, not a copy. Calls on this builder after Create still
        /// change the dialog that was already handed out.
        /// </summary>
        public IDialog Create() => _dialog;

        /// <summary>
        /// The only method that sets IsCancellable; without it the dialog keeps the default of
        /// false.
        /// </summary>
        public IDialogBuilder SetCancellable(bool isCancellable)
        {
            _dialog.IsCancellable = isCancellable;
            return this;
        }

        public IDialogBuilder AddCheckboxWithTitle(string checkboxTitle)
        {
            _dialog.CheckboxTitle = checkboxTitle;
            return this;
        }

        public IDialogBuilder AddCheckboxSubtitle(string checkboxSubtitle)
        {
            _dialog.CheckboxSubtitle = checkboxSubtitle;
            return this;
        }
    }
}
