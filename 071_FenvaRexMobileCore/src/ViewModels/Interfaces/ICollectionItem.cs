/*
 * Item contract for selectable lists: a read-only title and a settable selection flag.
 */
namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    public interface ICollectionItem
    {
        string Title { get; }

        bool Selected { get; set; }
    }
}
