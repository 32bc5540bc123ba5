/*
 * Fluent contract for building a dialog: each Add or Set call returns the builder, so calls chain,
 * and Create produces the IDialog.
 */
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Enums.UILibrary.States;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;

namespace FenvaRex.Mobile.Core.Common.Interfaces
{
  public interface IDialogBuilder
  {
    IDialogBuilder AddTitle(string title);

    IDialogBuilder AddMessage(string message);

    IDialogBuilder AddAccessibilityIdentifier(string id);

    IDialogBuilder AddSubtitle(string subtitle);

    IDialogBuilder AddStyle(DialogStyle style);

    IDialogBuilder AddFirstButton(string buttonText);

    IDialogBuilder AddSecondButton(string buttonText);

    /// <summary>
    /// Create ends the chain and returns the dialog; the other methods only configure it.
    /// </summary>
    IDialog Create();

    IDialogBuilder SetCancellable(bool isCancellable);

    IDialogBuilder AddCheckboxWithTitle(string checkboxTitle);

    IDialogBuilder AddCheckboxSubtitle(string checkboxSubtitle);
  }
}
