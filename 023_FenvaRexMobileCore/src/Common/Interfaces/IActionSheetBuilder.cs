/*
 * Fluent builder in which each setter returns the builder so calls chain, and Create produces the
 * IActionSheet. AddOption takes either an id, title and colour or ready-made options.
 */
namespace FenvaRex.Mobile.Core.Common.Interfaces
{
    public interface IActionSheetBuilder
    {
        IActionSheetBuilder AddTitle(string title);

        IActionSheetBuilder AddMessage(string message);

        IActionSheetBuilder AddAccessibilityIdentifier(string id);

        IActionSheetBuilder AddOption(int id, string title, string titleColor);

        IActionSheetBuilder AddOption(params IActionSheetOption[] options);

        IActionSheetBuilder DisplayAsAlert(bool displayAsAlert);

        IActionSheetBuilder ShowCancelButton(bool showCancel);

        IActionSheetBuilder DisableCancelling();

        IActionSheet Create();
    }
}
