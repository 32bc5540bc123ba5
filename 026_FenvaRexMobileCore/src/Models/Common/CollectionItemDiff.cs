/*
 * Immutable pairing of a list position with the item at that position, used by CollectionDiff.
 */
namespace FenvaRex.Mobile.Core.Models.Common
{
    public class CollectionItemDiff<T>
    {
        public CollectionItemDiff(int index, T item)
        {
            Index = index;
            Item = item;
        }

        public int Index { get; }

        public T Item { get; }
    }
}
