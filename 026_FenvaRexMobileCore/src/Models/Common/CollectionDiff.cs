/*
 * Holds the removals and additions needed to turn one list into another, each as an index with an
 * item. A null list passed to the constructor becomes an empty one, so the getters always return
 * arrays.
 */
using System.Collections.Generic;
using System.Linq;

namespace FenvaRex.Mobile.Core.Models.Common
{
    public class CollectionDiff<T>
    {
        private readonly List<CollectionItemDiff<T>> _itemsToRemove;
        private readonly List<CollectionItemDiff<T>> _itemsToAdd;

        public CollectionDiff() : this(new List<CollectionItemDiff<T>>(), new List<CollectionItemDiff<T>>())
        {
        }

        public CollectionDiff(List<CollectionItemDiff<T>> itemsToRemove, List<CollectionItemDiff<T>> itemsToAdd)
        {
            _itemsToRemove = itemsToRemove ?? new List<CollectionItemDiff<T>>();
            _itemsToAdd = itemsToAdd ?? new List<CollectionItemDiff<T>>();
        }

        /// <summary>
        /// Removal indices come back in stored order, unsorted, so a caller that removes one at a
        /// time must order them itself.
        /// </summary>
        public int[] GetIndicesToRemove() => _itemsToRemove.Select(item => item.Index).ToArray();

        /// <summary>
        /// Additions are sorted ascending by index, so inserting in this order puts each item at
        /// its final position; for example, inserts at 1 then 3 give a correct result.
        /// </summary>
        public int[] GetIndicesToAdd() => _itemsToAdd.OrderBy(item => item.Index).Select(item => item.Index).ToArray();

        public T[] GetItemsToAdd() => _itemsToAdd.OrderBy(item => item.Index).Select(item => item.Item).ToArray();
    }
}
