/*
 * Bulk add and remove for any IList. The items are copied to a list first, so the target list
 * itself may be passed in.
 */
namespace FenvaRex.Mobile.Core.Extensions
{
    public static class ListExtensions
    {
        public static void AddRange<T>(this IList<T> list, IEnumerable<T> items)
        {
            foreach (var item in items.ToList())
                list.Add(item);
        }

        public static void RemoveRange<T>(this IList<T> list, IEnumerable<T> items)
        {
            // Remove drops only the first match for each item, and items that are not found are
            // skipped.
            foreach (var item in items.ToList())
                list.Remove(item);
        }
    }
}
