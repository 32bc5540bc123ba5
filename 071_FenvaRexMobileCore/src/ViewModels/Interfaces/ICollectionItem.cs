namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    /// <summary>An item of a tabbed or selectable collection: its title and whether it is the selected one.</summary>
    public interface ICollectionItem
    {
        string Title { get; }

        bool Selected { get; set; }
    }
}
