namespace FenvaRex.Mobile.Core.Models.Common
{
    /// <summary>An item to add or remove and its index in the list it belongs to.</summary>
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
