/*
 * Mutable description of an action sheet. The title can be plain or formatted. Options has only a
 * getter, so the list instance is fixed, but items can still be added to it or removed from it.
 */
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Models.FormattedText;

namespace FenvaRex.Mobile.Core.Common.Interfaces
{
    public interface IActionSheet
    {
        string Title { get; set; }

        FormattedText TitleFormatted { get; set; }

        string Message { get; set; }

        string AccessibilityIdentifier { get; set; }

        bool ShowCancel { get; set; }

        bool DisplayAsAlert { get; set; }

        bool IsCancelable { get; set; }

        List<IActionSheetOption> Options { get; }
    }
}
