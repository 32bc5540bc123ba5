namespace FenvaRex.Mobile.Core.PresentationObjects.UILibrary.Interfaces
{
    /// <summary>A badge on a menu item: hidden, a number, or a text content.</summary>
    public interface IBadgePO
    {
        bool IsVisible { get; }

        bool HasContent { get; }

        string Content { get; }
    }
}
