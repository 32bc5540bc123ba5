/*
 * Immutable source and destination positions for one item moved within a list; values are stored
 * as given, with no range check.
 */
namespace FenvaRex.Mobile.Core.Models.Common
{
    public class ListItemMoveIndices
    {
        public ListItemMoveIndices(int fromIndex, int toIndex)
        {
            FromIndex = fromIndex;
            ToIndex = toIndex;
        }

        public int FromIndex { get; }

        public int ToIndex { get; }
    }
}
