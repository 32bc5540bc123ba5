/*
 * Badge display state: whether it is visible, whether it has content, and the content text.
 */
namespace FenvaRex.Mobile.Core.PresentationObjects.UILibrary.Interfaces
{
    public interface IBadgePO
    {
        bool IsVisible { get; }

        bool HasContent { get; }

        string Content { get; }
    }
}
