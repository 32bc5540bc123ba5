/*
 * Fluent builder for an action sheet. Builder returns a fresh builder, and each setter changes the
 * one IActionSheet it holds and returns the same builder so calls chain. Create returns that held
 * instance itself, so calls made on the builder after Create still change the sheet already handed
 * out.
 */
using FenvaRex.Mobile.Core.Common.Interfaces;

namespace FenvaRex.Mobile.Core.Common
{
    public class ActionSheetBuilder : IActionSheetBuilder
    {
        /// <summary>
        /// The sheet starts with a cancel button shown and cancelling allowed; ShowCancelButton and
        /// DisableCancelling switch these off.
        /// </summary>
        private readonly IActionSheet _actionSheet = new ActionSheet { ShowCancel = true, IsCancelable = true };

        private ActionSheetBuilder()
        {
        }

        /// <summary>
        /// Each read makes a new builder, and the private constructor leaves this as the only way
        /// to get one.
        /// </summary>
        public static IActionSheetBuilder Builder => new ActionSheetBuilder();

        public IActionSheetBuilder AddTitle(string title)
        {
            _actionSheet.Title = title;
            return this;
        }

        public IActionSheetBuilder AddMessage(string message)
        {
            _actionSheet.Message = message;
            return this;
        }

        public IActionSheetBuilder AddAccessibilityIdentifier(string id)
        {
            _actionSheet.AccessibilityIdentifier = id;
            return this;
        }

        /// <summary>
        /// Options made this way carry no action, since the three-argument ActionSheetOption leaves
        /// Action null.
        /// </summary>
        public IActionSheetBuilder AddOption(int id, string title, string titleColor) =>
            AddOption(new ActionSheetOption(id, title, titleColor));

        /// <summary>
        /// Options are appended in the order given, after any added earlier; ids are not checked
        /// for duplicates.
        /// </summary>
        public IActionSheetBuilder AddOption(params IActionSheetOption[] options)
        {
            _actionSheet.Options.AddRange(options);
            return this;
        }

        public IActionSheetBuilder DisplayAsAlert(bool displayAsAlert)
        {
            _actionSheet.DisplayAsAlert = displayAsAlert;
            return this;
        }

        public IActionSheetBuilder ShowCancelButton(bool showCancel)
        {
            _actionSheet.ShowCancel = showCancel;
            return this;
        }

        public IActionSheetBuilder DisableCancelling()
        {
            _actionSheet.IsCancelable = false;
            return this;
        }

        public IActionSheet Create() => _actionSheet;
    }
}
