namespace FenvaRex.Mobile.Core.Models.Common
{
    /// <summary>A list item moved by the user from one index to another.</summary>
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
