/*
 * Mutable dialog settings: title, subtitle, message, two button texts, checkbox text, a cancel
 * flag and a DialogStyle. Note that IsCancellable is spelled differently from
 * IActionSheet.IsCancelable.
 */
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;

namespace FenvaRex.Mobile.Core.Common.Interfaces
{
    public interface IDialog
    {
        string Title { get; set; }

        string Subtitle { get; set; }

        string Message { get; set; }

        string AccessibilityIdentifier { get; set; }

        string FirstButtonText { get; set; }

        string SecondButtonText { get; set; }

        bool IsCancellable { get; set; }

        string CheckboxTitle { get; set; }

        string CheckboxSubtitle { get; set; }

        DialogStyle Style { get; set; }
    }
}
